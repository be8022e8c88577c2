/*
 * Carries two DrawingML attributes: bld as a string defaulting to "allAtOnce", and animBg as a
 * BooleanConverter value defaulting to true. The reading constructor loads each attribute
 * independently and sets its own flag only when the text is non-empty. It then consumes the reader
 * up to EOF, sending child elements to ProcessElement. WriteAttributes emits each attribute only
 * when it differs from its default or its flag is set. The element itself is written through
 * WriteElementCore in the DrawingML main namespace.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class BuildAttributes : ElementBase
	{
		// Constructor
		public BuildAttributes() { }


		//////////////////////////////////////////////////////////////////////////
		// CTOR for setting attribute values
		public BuildAttributes(XmlReader reader) : base(reader) {
			string attValue;

			// Load attribute "bld"
			attValue = reader.GetAttribute("bld", "");
			if (attValue != null && attValue.Length > 0)
			{
				this.BuildValue = Convert.ToString(attValue, CultureInfo.InvariantCulture);
				this.BuildSet = true;
			}

			// Load attribute "animBg"
			attValue = reader.GetAttribute("animBg", "");
			if (attValue != null && attValue.Length > 0)
			{
				// animBg goes through BooleanConverter.Parse rather than being stored as text, so
				// WriteAttributes compares it with the parsed default instead of by string.
				this.AnimBackground = BooleanConverter.Parse(attValue);
				this.AnimBackgroundSet = true;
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
		protected override void ResetState() { this.BuildValue = Convert.ToString("allAtOnce", CultureInfo.InvariantCulture); this.AnimBackground = BooleanConverter.Parse("true"); }
		protected override void InitializeState() { }
		protected override void ClearState() { }

		public override void WriteElement(TextWriter xml, string qName, WriteContext outerNamespace, bool writeDefaultNamespace)
		{
			WriteElementCore(xml, qName, "http://schemas.openxmlformats.org/drawingml/2006/main", outerNamespace, writeDefaultNamespace);
		}

		public override void WriteElement(TextWriter xml, string qName, WriteContext outerNamespace)
		{
			WriteElementCore(xml, qName, "http://schemas.openxmlformats.org/drawingml/2006/main", outerNamespace);
		}

		//////////////////////////////////////////////////////////////////////////
		// Methods to Write out the attributes
		public override void WriteAttributes(TextWriter xml)
		{
			// bld and animBg are checked separately, so either can be written while the other is
			// left out. For example, bld read as "allAtOnce" is written because BuildSet is true,
			// while an unset animBg equal to Parse("true") is skipped.
			if (!Equals(this.BuildValue, Convert.ToString("allAtOnce", CultureInfo.InvariantCulture)) || BuildSet)
			{
				xml.Write(" bld=\"");
				WriteValue(xml, this.BuildValue);
				xml.Write("\"");
			}
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.AnimBackground, BooleanConverter.Parse("true"))) || AnimBackgroundSet)
			{
				xml.Write(" animBg=\"");
				WriteValue(xml, this.AnimBackground);
				xml.Write("\"");
			}
		}

		public override void WriteChildren(TextWriter xml, WriteContext outerNamespace)
		{
		}

		//////////////////////////////////////////////////////////////////////////
		// Method to deep copy this node and its subordinates
		public BuildAttributes Duplicate()
		{
			BuildAttributes newNode = new BuildAttributes();

			// Both the value and the flag of each attribute are copied, so the copy writes exactly
			// the same attributes as the source.
			newNode.BuildValue = BuildValue;
			newNode.BuildSet = this.BuildSet;
			newNode.AnimBackground = AnimBackground;
			newNode.AnimBackgroundSet = this.AnimBackgroundSet;

			return newNode;
		}

		//////////////////////////////////////////////////////////////////////////
		// Method to deep copy this node and its subordinates
		public override ElementBase CloneElement()
		{
			BuildAttributes node = new BuildAttributes();

			node.BuildValue = BuildValue;
			node.BuildSet = this.BuildSet;
			node.AnimBackground = AnimBackground;
			node.AnimBackgroundSet = this.AnimBackgroundSet;

			return node;
		}
	}
}
