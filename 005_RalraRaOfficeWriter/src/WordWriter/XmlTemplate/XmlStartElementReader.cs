/*
 * Presents one start tag as an XmlReader. The constructor walks the source reader's attributes and
 * keeps their names and values. currentAttribute is -1 while the reader is on the element and
 * otherwise indexes attributes. NodeType, LocalName, Value and HasValue all depend on it. The
 * namespace URI and prefix are always empty, and LocalName returns the captured qualified Name.
 */
using System;
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	/// <summary> A reader over a copy of one start tag and its attributes</summary>
	internal abstract class XmlStartElementReader : XmlReader
	{
		private readonly Attribute[] attributes;
		private readonly string name;
		private bool cannotReadAttributeValue;
		private int currentAttribute;

		private XmlStartElementReader(XmlReader reader)
		{
			name = reader.Name;
			// The array is sized from AttributeCount before the walk, so each captured attribute
			// fills one slot.
			attributes = new Attribute[reader.AttributeCount];
			currentAttribute = 0;
			while (reader.MoveToNextAttribute())
			{
				attributes[currentAttribute++] = new Attribute(reader.Name, reader.Value);
			}
			// Starts the reader on the element. The source reader is left on its last attribute.
			currentAttribute = -1;
			cannotReadAttributeValue = false;
		}

		public override XmlNodeType NodeType
		{
			get
			{
				if (currentAttribute >= 0)
				{
					return XmlNodeType.Attribute;
				}
				return XmlNodeType.Element;
			}
		}

		public override string LocalName
		{
			get
			{
				if (currentAttribute < 0)
				{
					return name;
				}
				return attributes[currentAttribute].name;
			}
		}

		public override string NamespaceURI
		{
			get { return string.Empty; }
		}

		public override string Prefix
		{
			get { return string.Empty; }
		}

		public override bool HasValue
		{
			get { return currentAttribute >= 0; }
		}

		public override int AttributeCount
		{
			get { return attributes.Length; }
		}

		public override string Value
		{
			get
			{
				if (currentAttribute < 0)
				{
					return string.Empty;
				}
				return attributes[currentAttribute].value;
			}
		}

		public override bool ReadAttributeValue()
		{
			// Flips the flag on each call. The first call returns true, the second false, the
			// third true, and so on.
			return cannotReadAttributeValue = !cannotReadAttributeValue;
		}

		public override string GetAttribute(int i)
		{
			return attributes[i].value;
		}

		public override bool MoveToElement()
		{
			if (currentAttribute < 0)
			{
				return false;
			}
			currentAttribute = -1;
			return true;
		}

		public override bool MoveToNextAttribute()
		{
			currentAttribute++;
			// The index is advanced before the test. For example, with two attributes and a start
			// of -1, successive calls return true, true, false.
			return attributes.Length > currentAttribute;
		}

		public override bool MoveToFirstAttribute()
		{
			if (attributes.Length > 0)
			{
				currentAttribute = 0;
				return true;
			}
			return false;
		}

		protected struct Attribute
		{
			public string name;
			public string value;

			public Attribute(string name, string value)
			{
				this.name = name;
				this.value = value;
			}

			public override bool Equals(object obj)
			{
				if (obj is Attribute)
				{
					Attribute other = (Attribute)obj;
					// Two attributes are equal when both their names and their values match.
					return name.Equals(other.name) && value.Equals(other.value);
				}
				return false;
			}
		}
	}
}
