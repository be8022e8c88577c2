/*
 * Reads a DrawingML text body from XML and writes it back out in the same shape. The reader
 * constructor walks the element's children and hands `bodyPr`, `lstStyle` and each `p` to its own
 * parser through a subtree reader. It keeps the results in `bir`, `bis` and the paragraph list
 * `bit`. `WriteChildren` emits them again in the order body properties, list style, paragraphs.
 * `CopyTextBody` builds a new instance from the copies that each child makes of itself.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
	internal partial class TextBody : ElementBase {
		
		public TextBody() : 
				base() {
		}
		
		public TextBody(System.Xml.XmlReader A_0) : 
				base(A_0) {
			XmlReader reader = A_0;
			// Set after `Skip`, which already moves to the next sibling, so the loop must not call
			// `Read` again and pass over that node.
			bool handled = false;
			while (!reader.EOF) {
				if (!handled) {
					reader.Read();
				}
				handled = false;
				if (reader.NodeType != System.Xml.XmlNodeType.Element) {
					continue;
				}
				// The base class gets the first chance at every child element, and any element it
				// claims is skipped whole.
				handled = ProcessElement(reader);
				if (handled) {
					reader.Skip();
				}
				else if (reader.LocalName == "bodyPr") {
					// The subtree reader keeps the child parser inside this one element, and
					// `Read` puts it on the element's start tag.
					XmlReader bodyReader = reader.ReadSubtree();
					bodyReader.Read();
					bir = new BodyProperties(bodyReader);
				}
				else if (reader.LocalName == "lstStyle") {
					XmlReader styleReader = reader.ReadSubtree();
					styleReader.Read();
					bis = new TextListStyle(styleReader);
				}
				else if (reader.LocalName == "p") {
					// The list is only created when a `p` element turns up, so a body with no
					// paragraphs keeps `bit` null and writes no paragraphs.
					if (bit == null) {
						bit = new List<Paragraph>();
					}
					XmlReader paragraphReader = reader.ReadSubtree();
					paragraphReader.Read();
					Paragraph paragraph = new Paragraph(paragraphReader);
					bit.Add(paragraph);
				}
			}
		}
		
		protected override void ResetState() {
		}
		
		protected override void InitializeState() {
			// The default body gets an empty `BodyProperties`, so a `bodyPr` element is still
			// written even when none was read.
			bir = new BodyProperties();
		}
		
		protected override void ClearState() {
			bit = new List<Paragraph>();
		}
		
		public override void WriteElement(System.IO.TextWriter A_0, string A_1, WriteContext A_2, bool A_3) {
			WriteElementCore(A_0, A_1, "http://schemas.openxmlformats.org/drawingml/2006/main", A_2, A_3);
		}
		
		public override void WriteElement(System.IO.TextWriter A_0, string A_1, WriteContext A_2) {
			WriteElementCore(A_0, A_1, "http://schemas.openxmlformats.org/drawingml/2006/main", A_2);
		}
		
		public override void WriteAttributes(System.IO.TextWriter A_0) {
		}
		
		public override void WriteChildren(System.IO.TextWriter A_0, WriteContext A_1) {
			// The order of these calls sets the order of the child elements: `bodyPr`, then
			// `lstStyle`, then the `p` elements.
			WriteBodyProperties(A_0, A_1);
			WriteListStyle(A_0, A_1);
			WriteParagraphs(A_0, A_1);
		}
		
		public void WriteBodyProperties(System.IO.TextWriter A_0, WriteContext A_1) {
			// The newline is written even when `bir` is null.
			A_0.Write("\n");
			if (bir != null) {
				bir.ᜁ(A_0, "bodyPr", "http://schemas.openxmlformats.org/drawingml/2006/main", A_1);
			}
		}
		
		public void WriteListStyle(System.IO.TextWriter A_0, WriteContext A_1) {
			A_0.Write("\n");
			if (bis != null) {
				bis.ᜁ(A_0, "lstStyle", "http://schemas.openxmlformats.org/drawingml/2006/main", A_1);
			}
		}
		
		public void WriteParagraphs(System.IO.TextWriter A_0, WriteContext A_1) {
			if (bit == null) {
				return;
			}
			foreach (Paragraph paragraph in bit) {
				// A newline is written for every list entry, including null entries, which
				// themselves write nothing.
				A_0.Write("\n");
				if (paragraph != null) {
					paragraph.Write(A_0, "p", "http://schemas.openxmlformats.org/drawingml/2006/main", A_1);
				}
			}
		}
		
		public TextBody CopyTextBody() {
			TextBody b = new TextBody();
			// Null children stay null in the copy, and each paragraph is added to the copy's list
			// in its original order.
			b.bir = ((bir == null) ?  null : bir.CloneDeep());
			b.bis = ((bis == null) ?  null : bis.CloneList());
			foreach (Paragraph paragraph in bit) {
				b.bit.Add((Paragraph)paragraph.ᜆ());
			}
			return b;
		}
		
		public override ElementBase CloneElement() {
			return CopyTextBody();
		}
	}
}
