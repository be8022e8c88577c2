/*
 * Reads and writes a PresentationML video node. The reader constructor reads the optional fullScrn
 * attribute into fullScreen and parses a cMediaNode child into a MediaCommand, and the write
 * methods emit both in the presentationml/2006/main namespace. fullScreenSet records that fullScrn
 * appeared with a non-empty value, and WriteAttributes uses it to decide whether to write the
 * attribute. Copy carries over the value, the flag and a clone of the media child.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using System.IO;


namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	internal partial class VideoMediaNode : ElementBase
	{

		public VideoMediaNode()
		{
		}

		public VideoMediaNode(XmlReader reader)
			: base(reader)
		{
			// A null or empty value leaves fullScreen at its default and fullScreenSet false.
			string xVal = reader.GetAttribute("fullScrn", "");

			if (xVal != null)
			{
				if (xVal.Length > 0)
				{
					fullScreen = BooleanConverter.Parse(xVal);
					fullScreenSet = true;
				}
			}

			bool skipped = false;
			while ((reader.EOF == false))
			{
				if (!skipped)
				{
					reader.Read();
				}
				skipped = false;

				if (reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}

				// When ProcessElement returns true, the whole element is skipped. The flag then
				// stops the next Read() from passing over the node that Skip() lands on.
				skipped = ProcessElement(reader);
				if (skipped)
				{
					reader.Skip();
					continue;
				}

				if (reader.LocalName == "cMediaNode")
				{
					XmlReader childReader = reader.ReadSubtree();
					childReader.Read();
					mediaNode = new MediaCommand(childReader);
					continue;
				}
			}
		}

		protected override void ResetState()
		{
			// The default is false, the value that WriteAttributes leaves out unless fullScreenSet
			// is true.
			fullScreen = BooleanConverter.Parse("false");
		}

		protected override void InitializeState()
		{
			mediaNode = new MediaCommand();
		}

		protected override void ClearState()
		{
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(TextWriter writer, String name, WriteContext context)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		public override void WriteAttributes(TextWriter writer)
		{
			// For example, fullScrn="false" in the input sets fullScreenSet, so the attribute is
			// written again. With no fullScrn in the input, fullScreen stays false and nothing is
			// written.
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(fullScreen, BooleanConverter.Parse("false"))) || fullScreenSet)
			{
				writer.Write(" fullScrn=\"");
				WriteValue(writer, (object)fullScreen);
				writer.Write("\"");
			}
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			this.WriteMediaChild(writer, context);
		}

		public void WriteMediaChild(TextWriter writer, WriteContext meta)
		{
			// The newline comes before the null check, so it is written even when there is no
			// media child.
			writer.Write("\n");
			if (mediaNode != null)
			{
				mediaNode.Write(writer, "cMediaNode", "http://schemas.openxmlformats.org/presentationml/2006/main", meta);
			}

		}

		public VideoMediaNode Copy()
		{
			VideoMediaNode copy = new VideoMediaNode();

			copy.fullScreen = this.fullScreen;
			copy.fullScreenSet = this.fullScreenSet;
			// A null media child stays null; otherwise it is cloned through CloneCommand.
			copy.mediaNode = this.mediaNode == null ? null : this.mediaNode.CloneCommand();

			return copy;
		}

		public override ElementBase CloneElement()
		{
			return Copy();
		}
	}

}
