/*
 * Represents a DrawingML element whose one attribute, amt, is kept as a string with "100%" as its
 * default. The reading constructor copies a non-empty amt and flags it as set, then drains the
 * reader to EOF, passing child elements to ProcessElement. ResetState puts the default back.
 * WriteAttributes uses that default together with AmountSet to decide whether amt appears in the
 * output. Writing goes through WriteElementCore under the DrawingML main namespace, and copies
 * carry both the value and the flag.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class AmountAttribute : ElementBase, ICopyable, IElementWriter
	{
		// Constructor
		public AmountAttribute() { }


		//////////////////////////////////////////////////////////////////////////
		// CTOR for setting attribute values
		public AmountAttribute(XmlReader reader) : base(reader) {
			string attValue;

			// Load attribute "amt"
			attValue = reader.GetAttribute("amt", "");
			// An empty or absent amt leaves AmountValue untouched and AmountSet unchanged.
			if (attValue != null && attValue.Length > 0)
			{
				this.AmountValue = Convert.ToString(attValue, CultureInfo.InvariantCulture);
				this.AmountSet = true;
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
		protected override void ResetState() { this.AmountValue = Convert.ToString("100%", CultureInfo.InvariantCulture);}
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
			// amt is left out only when the value equals "100%" and was not set from input. The
			// comparison is on the exact string, so "100.0%" or null counts as different and is
			// written. An amt="100%" read from XML is still written because AmountSet is true.
			if (!Equals(this.AmountValue, Convert.ToString("100%", CultureInfo.InvariantCulture)) || AmountSet)
			{
				xml.Write(" amt=\"");
				WriteValue(xml, this.AmountValue);
				xml.Write("\"");
			}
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
		public AmountAttribute Duplicate()
		{
			AmountAttribute newNode = new AmountAttribute();

			// Copying AmountSet matters: without it, a copy holding "100%" read from input would
			// drop amt on output.
			newNode.AmountValue = AmountValue;
			newNode.AmountSet = this.AmountSet;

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
			AmountAttribute node = new AmountAttribute();

			node.AmountValue = AmountValue;
			node.AmountSet = this.AmountSet;

			return node;
		}
	}
}
