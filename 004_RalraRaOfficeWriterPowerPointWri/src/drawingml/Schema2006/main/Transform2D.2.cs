/*
 * Reads and writes the DrawingML 2D transform: a rotation and horizontal and vertical flip flags
 * held as attributes, plus `off` and `ext` child elements. Each attribute has a presence flag that
 * is set when it is read. That flag lets the writer repeat an attribute that held only its default
 * value. The child elements are parsed through subtree readers into `Point2D` and `NotesSize`,
 * exposed as `Offset` and `Extents`, and written back in that order.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
	
	
	internal partial class Transform2D : ElementBase {
		
		public Transform2D() : 
				base() {
		}
		
		public Transform2D(System.Xml.XmlReader A_0) : 
				base(A_0) {
			string b = A_0.GetAttribute("rot", "");
			if (b != null && b.Length > 0) {
				// The value is parsed with the invariant culture, and a non-integer string makes
				// `Convert.ToInt32` throw a `FormatException`.
				bij = Convert.ToInt32(b, System.Globalization.CultureInfo.InvariantCulture);
				// Records that `rot` was present in the input, even if its value was 0.
				bik = true;
			}
			b = A_0.GetAttribute("flipH", "");
			if (b != null && b.Length > 0) {
				bil = OnOffConverter.Parse(b);
				bim = true;
			}
			b = A_0.GetAttribute("flipV", "");
			if (b != null && b.Length > 0) {
				bin = OnOffConverter.Parse(b);
				bio = true;
			}
			XmlReader reader = A_0;
			// Same child-reading loop as in the text body: elements the base claims are skipped,
			// and the flag stops a second `Read` after `Skip`.
			bool handled = false;
			while (!reader.EOF) {
				if (!handled) {
					reader.Read();
				}
				handled = false;
				if (reader.NodeType != System.Xml.XmlNodeType.Element) {
					continue;
				}
				handled = ProcessElement(reader);
				if (handled) {
					reader.Skip();
				}
				else if (reader.LocalName == "off") {
					XmlReader offsetReader = reader.ReadSubtree();
					offsetReader.Read();
					bip = new Point2D(offsetReader);
				}
				else if (reader.LocalName == "ext") {
					XmlReader extentReader = reader.ReadSubtree();
					extentReader.Read();
					// The `ext` element is parsed as a `NotesSize`.
					biq = new NotesSize(extentReader);
				}
			}
		}
		
		protected override void ResetState() {
			// Defaults are rotation 0 and both flips false. `WriteAttributes` leaves these values
			// out unless the input had them.
			bij = Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture);
			bil = OnOffConverter.Parse("false");
			bin = OnOffConverter.Parse("false");
		}
		
		protected override void InitializeState() {
		}
		
		protected override void ClearState() {
		}
		
		public Point2D Offset {
			get {
				return bip;
			}
		}
		
		public NotesSize Extents {
			get {
				return biq;
			}
		}
		
		public override void WriteElement(System.IO.TextWriter A_0, string A_1, WriteContext A_2, bool A_3) {
			WriteElementCore(A_0, A_1, "http://schemas.openxmlformats.org/drawingml/2006/main", A_2, A_3);
		}
		
		public override void WriteElement(System.IO.TextWriter A_0, string A_1, WriteContext A_2) {
			WriteElementCore(A_0, A_1, "http://schemas.openxmlformats.org/drawingml/2006/main", A_2);
		}
		
		public override void WriteAttributes(System.IO.TextWriter A_0) {
			// A nonzero rotation is always written. A rotation of 0 is written only when it was
			// read from the input, so `rot="0"` in the input is written back as `rot="0"`, and an
			// absent `rot` stays absent.
			if (bij != Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture) || bik) {
				A_0.Write(" rot=\"");
				ElementBase.WriteValue(A_0, (object)bij);
				A_0.Write("\"");
			}
			// The flip attributes follow the same rule: they are written when the flag differs
			// from false or when the attribute was present in the input.
			if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(bil, OnOffConverter.Parse("false"))) || bim) {
				A_0.Write(" flipH=\"");
				ElementBase.WriteValue(A_0, (object)bil);
				A_0.Write("\"");
			}
			if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(bin, OnOffConverter.Parse("false"))) || bio) {
				A_0.Write(" flipV=\"");
				ElementBase.WriteValue(A_0, (object)bin);
				A_0.Write("\"");
			}
		}
		
		public override void WriteChildren(System.IO.TextWriter A_0, WriteContext A_1) {
			WriteOffset(A_0, A_1);
			WriteExtension(A_0, A_1);
		}
		
		public void WriteOffset(System.IO.TextWriter A_0, WriteContext A_1) {
			// The newline is written even when there is no offset to write.
			A_0.Write("\n");
			if (bip != null) {
				bip.ᜁ(A_0, "off", "http://schemas.openxmlformats.org/drawingml/2006/main", A_1);
			}
		}
		
		public void WriteExtension(System.IO.TextWriter A_0, WriteContext A_1) {
			A_0.Write("\n");
			if (biq != null) {
				biq.ᜁ(A_0, "ext", "http://schemas.openxmlformats.org/drawingml/2006/main", A_1);
			}
		}
		
		public Transform2D CopyTransform() {
			Transform2D b = new Transform2D();
			// The presence flags are copied with the values, so the copy writes the same
			// attributes as the original.
			b.bij = bij;
			b.bik = bik;
			b.bil = bil;
			b.bim = bim;
			b.bin = bin;
			b.bio = bio;
			// A missing offset or extent stays null, and present ones are copied through their own
			// methods.
			b.bip = ((bip == null) ?  null : bip.ftf());
			b.biq = ((biq == null) ?  null : biq.ftg());
			return b;
		}
		
		public override ElementBase CloneElement() {
			return CopyTransform();
		}
	}
}
