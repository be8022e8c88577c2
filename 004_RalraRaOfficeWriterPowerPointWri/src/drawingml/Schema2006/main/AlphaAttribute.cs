/*
 * Holds the single string attribute "a" of a DrawingML element, filling it from an XmlReader and
 * writing it back out as XML text. The reading constructor takes the attribute, marks it as set,
 * then moves the reader forward to EOF, handing each child element to ProcessElement. The
 * WriteElement overloads route through WriteElementCore with the DrawingML main namespace, and the
 * explicit IElementWriter members forward to the public overrides. WriteAttributes emits the
 * value, and there are no children to write. Duplicate and CloneElement build a fresh node
 * carrying the same value and set flag.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class AlphaAttribute : ElementBase, ICopyable, IElementWriter
	{
		// Constructor
		public AlphaAttribute() { }


		//////////////////////////////////////////////////////////////////////////
		// CTOR for setting attribute values
		public AlphaAttribute(XmlReader reader) : base(reader) {
			string attValue;

			// Load attribute "a"
			attValue = reader.GetAttribute("a", "");
			// A missing attribute gives null and an empty one gives length zero. In both cases
			// AlphaValue and AlphaSet stay as they were, so a="" is treated like no attribute at
			// all.
			if (attValue != null && attValue.Length > 0)
			{
				this.AlphaValue = Convert.ToString(attValue, CultureInfo.InvariantCulture);
				this.AlphaSet = true;
			}

			// Read through the remaining content
			bool skipped = false;

			while (!reader.EOF)
			{
				// When ProcessElement asks for a skip, reader.Skip() has already moved past that
				// element, so the next Read is held back once. Without this, the node that follows
				// a skipped element would be passed over unseen.
				if (!skipped)
					reader.Read();

				skipped = false;
				if (reader.NodeType == XmlNodeType.Element)
				{
					skipped = ProcessElement(reader);
					if (skipped)
						reader.Skip();
				}
			}

		}
		//////////////////////////////////////////////////////////////////////////
		// Methods for setting the default values
		protected override void ResetState() { }
		protected override void InitializeState() { }
		protected override void ClearState() { }


		public override void WriteElement(TextWriter xml, string qName, WriteContext outerNamespace, bool writeDefaultNamespace)
		{
			WriteElementCore(xml, qName, "http://schemas.openxmlformats.org/drawingml/2006/main", outerNamespace, writeDefaultNamespace);
		}

		void IElementWriter.WriteElement(TextWriter xml, string qName, WriteContext outerNamespace, bool writeDefaultNamespace)
		{
			this.WriteElement(xml, qName, outerNamespace, writeDefaultNamespace);
		}

		public override void WriteElement(TextWriter xml, string qName, WriteContext outerNamespace)
		{
			WriteElementCore(xml, qName, "http://schemas.openxmlformats.org/drawingml/2006/main", outerNamespace);
		}

		void IElementWriter.WriteElement(TextWriter xml, string qName, WriteContext outerNamespace)
		{
			this.WriteElement(xml, qName, outerNamespace);
		}

		//////////////////////////////////////////////////////////////////////////
		// Methods to Write out the attributes
		public override void WriteAttributes(TextWriter xml)
		{
			// No default check guards this attribute: a is written every time, whether or not
			// AlphaSet is true.
			xml.Write(" a=\"");
			WriteValue(xml, this.AlphaValue);
			xml.Write("\"");
		}

		void IElementWriter.WriteAttributes(TextWriter xml)
		{
			this.WriteAttributes(xml);
		}

		public override void WriteChildren(TextWriter xml, WriteContext outerNamespace)
		{
		}

		void IElementWriter.WriteChildren(TextWriter xml, WriteContext outerNamespace)
		{
			this.WriteChildren(xml, outerNamespace);
		}


		//////////////////////////////////////////////////////////////////////////
		// Method to deep copy this node and its subordinates
		public AlphaAttribute Duplicate()
		{
			AlphaAttribute newNode = new AlphaAttribute();

			newNode.AlphaValue = AlphaValue;
			newNode.AlphaSet = this.AlphaSet;

			return newNode;
		}

		//////////////////////////////////////////////////////////////////////////
		// Method to deep copy this node and its subordinates
		public ICopyable DeepCopy()
		{
			return Duplicate();
		}

		public override ElementBase CloneElement()
		{
			AlphaAttribute node = new AlphaAttribute();

			node.AlphaValue = AlphaValue;
			node.AlphaSet = this.AlphaSet;

			return node;
		}
	}
}
