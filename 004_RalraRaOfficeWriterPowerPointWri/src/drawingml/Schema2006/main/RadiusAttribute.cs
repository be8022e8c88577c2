/*
 * Holds the rad attribute of a DrawingML element as a string whose default is "0". The reading
 * constructor stores a non-empty rad and sets RadiusSet, then advances the reader to EOF, giving
 * each child element to ProcessElement and skipping those it flags. ResetState restores "0".
 * WriteAttributes leaves rad out only when that default is still in place and nothing was read.
 * Serialisation goes through WriteElementCore under the DrawingML main namespace, and Duplicate
 * and CloneElement copy the value and flag into a new node.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class RadiusAttribute : ElementBase, ICopyable, IElementWriter
	{
		// Constructor
		public RadiusAttribute() { }


		//////////////////////////////////////////////////////////////////////////
		// CTOR for setting attribute values
		public RadiusAttribute(XmlReader reader) : base(reader) {
			string attValue;

			// Load attribute "rad"
			attValue = reader.GetAttribute("rad", "");
			// rad="" counts as absent, leaving RadiusSet as it was.
			if (attValue != null && attValue.Length > 0)
			{
				this.RadiusValue = Convert.ToString(attValue, CultureInfo.InvariantCulture);
				this.RadiusSet = true;
			}

			// Read through the remaining content
			bool skipped = false;

			// The loop stops only at EOF, not at this element's end tag, so it consumes whatever
			// remains in the reader after the element.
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
		protected override void ResetState() { this.RadiusValue = Convert.ToString("0", CultureInfo.InvariantCulture);}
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


		public override void WriteChildren(TextWriter xml, WriteContext outerNamespace)
		{
		}

		void IElementWriter.WriteChildren(TextWriter xml, WriteContext outerNamespace)
		{
			this.WriteChildren(xml, outerNamespace);
		}

		//////////////////////////////////////////////////////////////////////////
		// Methods to Write out the attributes
		public override void WriteAttributes(TextWriter xml)
		{
			// The default test compares strings, not numbers. An unset value of "0" is dropped,
			// but "00" or "0.0" differs and is written. Any rad read from XML, even "0", is
			// written because RadiusSet is true.
			if (!Equals(this.RadiusValue, Convert.ToString("0", CultureInfo.InvariantCulture)) || RadiusSet)
			{
				xml.Write(" rad=\"");
				WriteValue(xml, this.RadiusValue);
				xml.Write("\"");
			}
		}

		void IElementWriter.WriteAttributes(TextWriter xml)
		{
			this.WriteAttributes(xml);
		}

		//////////////////////////////////////////////////////////////////////////
		// Method to deep copy this node and its subordinates
		public RadiusAttribute Duplicate()
		{
			RadiusAttribute newNode = new RadiusAttribute();

			newNode.RadiusValue = RadiusValue;
			newNode.RadiusSet = this.RadiusSet;

			return newNode;
		}

		//////////////////////////////////////////////////////////////////////////
		// Method to deep copy this node and its subordinates
		public ICopyable DeepCopy()
		{
			// DeepCopy exposes Duplicate through ICopyable, returning the same freshly built node.
			return Duplicate();
		}

		public override ElementBase CloneElement()
		{
			RadiusAttribute node = new RadiusAttribute();

			node.RadiusValue = RadiusValue;
			node.RadiusSet = this.RadiusSet;

			return node;
		}
	}
}
