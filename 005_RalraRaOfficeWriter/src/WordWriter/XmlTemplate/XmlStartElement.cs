using System.IO;
using System.Text;
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	/// <summary>
	/// A start element in a template.  Template includes everything until the merge fields are executed, rather than
	/// until the document is done with.
	/// </summary>
	internal class XmlStartElement : XmlWritable
	{
		/// <summary>
		/// Equals is overridden without GetHashCode, so this struct should not be used as a hash
		/// key; a null name or value throws in Equals.
		/// </summary>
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
					Attribute att = (Attribute)obj;

					return name.Equals(att.name) && value.Equals(att.value);
				}

				return false;
			}
		}


		/// <summary>
		/// Whether the value stored in the reader has been changed
		/// </summary>
		private bool cannotReadAttributeValue = false;

		/// <summary>
		/// Whether the element should be written out as an empty element tag
		/// </summary>
		private readonly bool isEmpty = false;

		/// <summary>
		/// The name of the start element
		/// </summary>
		private readonly string name;

		/// <summary>
		/// The attributes associated with the start element
		/// </summary>
		private readonly Attribute[] attributes;

		/// <summary>
		/// The current attribute that has been read.
		/// </summary>
		private readonly int currentAttribute;

		#region Constructors

		/// <summary>
		/// Create an XmlStartElement from the current element of an XmlReader
		/// </summary>
		/// <param name="reader"></param>
		public XmlStartElement(XmlReader reader)
			: this(reader, reader.IsEmptyElement)
		{

		}

		/// <summary>
		/// Create an XmlStartElement from the current element of an XmlReader - overriding the value of IsEmpty
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="isEmpty"></param>
		public XmlStartElement(XmlReader reader, bool isEmpty)
		{
			// The isEmpty flag is taken from the caller, so an element read as non-empty can be
			// written self-closed or the reverse.
			this.isEmpty = isEmpty;
			name = reader.Name;
			attributes = new Attribute[reader.AttributeCount];
			currentAttribute = 0;

			// The reader moves over each attribute and is put back on the element afterwards so
			// the caller's position is unchanged.
			while(reader.MoveToNextAttribute())
			{
				attributes[currentAttribute++] = new Attribute(reader.Name, reader.Value);
			}

			// Reset to -1 once the attributes have been copied.
			currentAttribute = -1;
			cannotReadAttributeValue = false;

			reader.MoveToElement();
		}


		/// <summary>
		/// Create an XmlStartElement from a name and set of attributes
		/// </summary>
		/// <param name="name"></param>
		/// <param name="attributePairs">key/value pairs of attributes</param>
		public XmlStartElement(string name, params string[] attributePairs)
			: this(name, true, attributePairs)
		{

		}

		/// <summary>
		/// Create an XmlStartElement from a name and set of attributes
		/// </summary>
		/// <param name="name"></param>
		/// <param name="isEmpty"></param>
		/// <param name="attributePairs">key/value pairs of attributes</param>
		public XmlStartElement(string name, bool isEmpty, params string[] attributePairs)
		{
			this.isEmpty = isEmpty;
			this.name = name;
			// An odd count leaves the last name unpaired: with 5 strings, 2 attributes are kept
			// and the fifth string is ignored.
			attributes = new Attribute[attributePairs.Length / 2];

			for(int i = 0; i < attributePairs.Length; i += 2)
			{
				attributes[i / 2] = new Attribute(attributePairs[i], attributePairs[i + 1]);
			}

			cannotReadAttributeValue = false;
		}

		#endregion Constructors

		#region Write Logic

		public void WriteTo(XmlWriter writer)
		{
			writer.WriteStartElement(name);

			foreach (Attribute att in attributes)
			{
				writer.WriteAttributeString(att.name, att.value);
			}

			// A non-empty element is left open; the caller must write the matching end element.
			if (isEmpty)
			{
				writer.WriteEndElement();
			}

		}

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			XmlWriter writer = WordTemplateWriter.Create(builder);

			WriteTo(writer);
			writer.Flush();

			// The writer leaves an open tag unfinished, so ">" is appended to show it as a
			// complete start tag.
			if (!isEmpty)
			{
				builder.Append(">");
			}

			return builder.ToString();
		}

		#endregion Write Logic
	}
}
