/*
 * Models a DrawingML element holding one integer attribute, val, and serves as a
 * ColorTransformChoice. The reading constructor parses a non-empty val as a 32-bit integer,
 * records that it was set, and then reads on to EOF, offering each child element to
 * ProcessElement. Output runs through WriteElementCore with the DrawingML main namespace, where
 * WriteAttributes writes val. DeepCopy returns a Duplicate typed as the ColorTransformChoice
 * interface.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class IntegerAttribute : ElementBase, ColorTransformChoice, IElementWriter
	{

		// Constructor
		public IntegerAttribute() { }


		//////////////////////////////////////////////////////////////////////////
		// CTOR for setting attribute values
		public IntegerAttribute(XmlReader reader) : base(reader) {
			string attValue;

			// Load attribute "val"
			attValue = reader.GetAttribute("val", "");
			if (attValue != null && attValue.Length > 0)
			{
				// Parsing uses the invariant culture, so "50000" becomes 50000 whatever the thread
				// culture. Text that is not an integer throws FormatException, and a value beyond
				// Int32 range, such as "3000000000", throws OverflowException, ending
				// construction.
				this.IntegerValue = Convert.ToInt32(attValue, CultureInfo.InvariantCulture);
				this.IntegerSet = true;
			}

			// Read through the remaining content
			bool skipped = false;

			while (!reader.EOF)
			{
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
			// val is written unconditionally, regardless of IntegerSet.
			xml.Write(" val=\"");
			WriteValue(xml, this.IntegerValue);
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
		public IntegerAttribute Duplicate()
		{
			IntegerAttribute newNode = new IntegerAttribute();

			// IntegerSet is carried across even though WriteAttributes ignores it, so the copy
			// keeps the same record of whether val came from input.
			newNode.IntegerValue = IntegerValue;
			newNode.IntegerSet = this.IntegerSet;

			return newNode;
		}

		//////////////////////////////////////////////////////////////////////////
		// Method to deep copy this node and its subordinates
		public ColorTransformChoice DeepCopy()
		{
			return Duplicate();
		}

		public override ElementBase CloneElement()
		{
			IntegerAttribute node = new IntegerAttribute();

			node.IntegerValue = IntegerValue;
			node.IntegerSet = this.IntegerSet;

			return node;
		}
	}
}
