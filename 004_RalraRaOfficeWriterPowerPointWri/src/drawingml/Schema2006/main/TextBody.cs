/*
 * Reads a DrawingML text body from XML into its body properties, list style and paragraph list,
 * and writes them back under the same namespace. The reading constructor walks the element's
 * nodes. It lets the base ProcessElement claim a child for skipping, and otherwise hands each
 * recognised child a reader scoped to that child's subtree, so each part parses only its own
 * element. Writing emits no attributes of its own, and WriteChildren writes the parts in the order
 * bodyPr, lstStyle, then each p. CloneTextBody builds a new TextBody and fills it with copies of
 * each part.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class TextBody : ElementBase
	{
		internal BodyProperties BodyProperties;
		internal TextListStyle ListStyle;
		internal List<Paragraph> Paragraphs;

		public TextBody() : base()
		{
		}
		
		public TextBody(XmlReader reader) : base(reader)
		{
			// The loop runs until EOF, so the reader given here must end where this element ends,
			// as the subtree readers built below for child elements do.
			XmlReader subReader = reader;
			bool skipped = false;
			while (!subReader.EOF)
			{
				// After Skip the reader already sits on the next node, so another Read would pass
				// over that node unseen; the flag suppresses exactly one Read.
				if (!skipped)
				{
					subReader.Read();
				}
				skipped = false;

				if (subReader.NodeType != XmlNodeType.Element)
				{
					continue;
				}

				skipped = ProcessElement(subReader);
				if (skipped)
				{
					subReader.Skip();
				}
				else if (subReader.LocalName == "bodyPr")
				{
					// Children are matched by local name only. Reading once moves the subtree
					// reader onto the bodyPr element itself, so the child constructor starts on
					// its own root.
					XmlReader bodyPrReader = subReader.ReadSubtree();
					bodyPrReader.Read();
					this.BodyProperties = new BodyProperties(bodyPrReader);
				}
				else if (subReader.LocalName == "lstStyle")
				{
					XmlReader lstStyleReader = subReader.ReadSubtree();
					lstStyleReader.Read();
					this.ListStyle = new TextListStyle(lstStyleReader);
				}
				else if (subReader.LocalName == "p")
				{
					// The list is created lazily, so a body with no p elements keeps Paragraphs
					// null, which WriteParagraphs treats as nothing to write.
					if (Paragraphs == null)
						Paragraphs = new List<Paragraph>();
					XmlReader pReader = subReader.ReadSubtree();
					pReader.Read();
					Paragraph par = new Paragraph(pReader);
					Paragraphs.Add(par);
				}
			}
		}
		
		protected override void ResetState()
		{				
		}
		
		protected override void InitializeState()
		{				
			this.BodyProperties = new BodyProperties();
		}
		
		protected override void ClearState()
		{				
			Paragraphs = new List<Paragraph>();
		}
		
		public override void WriteElement(TextWriter writer, string name, WriteContext nsmapping, bool declarens)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", nsmapping, declarens);
		}
		
		public override void WriteElement(TextWriter writer, string name, WriteContext nsmapping)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", nsmapping);
		}
		
		public override void WriteAttributes(TextWriter writer)
		{
		}
		
		/// <summary>
		/// The calls keep the order bodyPr, lstStyle, p that the DrawingML text body sequence
		/// expects.
		/// </summary>
		public override void WriteChildren(TextWriter writer, WriteContext nsmapping)
		{
			this.WriteBodyProperties(writer, nsmapping);
			this.WriteListStyle(writer, nsmapping);
			this.WriteParagraphs(writer, nsmapping);
		}
		
		public void WriteBodyProperties(TextWriter writer, WriteContext nsmapping)
		{
			// The newline is written even when BodyProperties is null, leaving only a line break
			// in the output.
			writer.Write("\n");
			if (this.BodyProperties != null)
			{
				BodyProperties.Write(writer, "bodyPr", "http://schemas.openxmlformats.org/drawingml/2006/main", nsmapping);
			}
		}
		
		public void WriteListStyle(TextWriter writer, WriteContext nsmapping)
		{
			writer.Write("\n");
			if (this.ListStyle != null)
			{
				this.ListStyle.Write(writer, "lstStyle", "http://schemas.openxmlformats.org/drawingml/2006/main", nsmapping);
			}
		}
		
		public void WriteParagraphs(TextWriter writer, WriteContext nsmapping)
		{
			if (this.Paragraphs == null)
			{
				return;
			}

			foreach (Paragraph item in this.Paragraphs)
			{
				// Each entry gets a newline even when it is null, and nothing else is written for
				// a null entry.
				writer.Write("\n");
				if (item != null)
				{
					item.Write(writer, "p", "http://schemas.openxmlformats.org/drawingml/2006/main", nsmapping);
				}
			}
		}

		public TextBody CloneTextBody()
		{
			TextBody clone = new TextBody();
			clone.BodyProperties = this.BodyProperties == null ? null : this.BodyProperties.CloneBodyProperties();
			clone.ListStyle = this.ListStyle == null ? null : this.ListStyle.DeepCopy();
			foreach (Paragraph item in this.Paragraphs)
			{
				clone.Paragraphs.Add((Paragraph)item.CloneParagraph());
			}
			return clone;
		}
		
		public override ElementBase CloneElement()
		{
			return this.CloneTextBody();
		}
	}
}
