/*
 * Reads and writes a PresentationML audio node. The reader constructor takes the optional
 * isNarration attribute and a cMediaNode child, and the write methods emit both in the
 * presentationml/2006/main namespace. The isNarrationSet flag records that the attribute was
 * present, so WriteAttributes can write it back even when it holds the default. Copy duplicates
 * the value, the flag and a cloned media child.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using System.IO;


namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	internal partial class AudioMediaNode : ElementBase
	{

		public AudioMediaNode()
		{
		}

		public AudioMediaNode(XmlReader reader)
			: base(reader)
		{
			// An absent (null) or empty attribute is ignored, which leaves isNarration at its
			// default and isNarrationSet false.
			string xVal = reader.GetAttribute("isNarration", "");

			if (xVal != null)
			{
				if (xVal.Length > 0)
				{
					isNarration = BooleanConverter.Parse(xVal);
					isNarrationSet = true;
				}
			}

			bool skipped = false;
			while ((reader.EOF == false))
			{
				// After reader.Skip() the reader already stands on the following node, so this
				// Read() is skipped once to avoid passing over that node.
				if (!skipped)
				{
					reader.Read();
				}
				skipped = false;

				if (reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}

				skipped = ProcessElement(reader);
				if (skipped)
				{
					reader.Skip();
					continue;
				}

				if (reader.LocalName == "cMediaNode")
				{
					// A fresh subtree reader starts before its first node, so Read() moves it onto
					// cMediaNode before MediaCommand parses it.
					XmlReader childReader = reader.ReadSubtree();
					childReader.Read();
					mediaNode = new MediaCommand(childReader);
					continue;
				}
			}
		}

		protected override void ResetState()
		{
			isNarration = BooleanConverter.Parse("false");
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
			// The attribute is written when its value is not false or when it appeared in the
			// input. For example, isNarration="false" read from XML sets the flag and is written
			// back, while an absent attribute leaves false and writes nothing.
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(isNarration, BooleanConverter.Parse("false"))) || isNarrationSet)
			{
				writer.Write(" isNarration=\"");
				WriteValue(writer, (object)isNarration);
				writer.Write("\"");
			}
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			this.WriteMediaChild(writer, context);
		}

		public void WriteMediaChild(TextWriter writer, WriteContext meta)
		{
			writer.Write("\n");
			if (mediaNode != null)
			{
				mediaNode.Write(writer, "cMediaNode", "http://schemas.openxmlformats.org/presentationml/2006/main", meta);
			}

		}

		public AudioMediaNode Copy()
		{
			AudioMediaNode copy = new AudioMediaNode();

			copy.isNarration = this.isNarration;
			copy.isNarrationSet = this.isNarrationSet;
			copy.mediaNode = this.mediaNode == null ? null : this.mediaNode.CloneCommand();

			return copy;
		}

		public override ElementBase CloneElement()
		{
			return Copy();
		}
	}

}
