/*
 * Parses and rewrites the non-visual part of a picture, made of three optional child elements:
 * cNvPr, cNvPicPr and nvPr. The reading constructor offers each element to base.ProcessElement
 * first. It dispatches unclaimed elements on their local name, hands each one a ReadSubtree reader
 * positioned on its start tag, and stores the parsed object in the matching field. WriteChildren
 * emits the three fields in a fixed order whatever the input order was, and CreateCopy clones each
 * one so a copy shares no child objects with the original.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	using System.IO;
	using System.Xml;

	internal class NonVisualPicture : ElementBase {
		
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProps nonVisualProps;
		
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualPictureProperties2 pictureProps;
		
		internal ApplicationNonVisualProperties applicationProps;
		
		public NonVisualPicture() {
		}
		public NonVisualPicture(XmlReader reader) : base(reader) {
			XmlReader childReader = reader;
			bool handled = false;
			while (!childReader.EOF) {
				if (!handled) {
					childReader.Read();
				}
				handled = false;
				if (childReader.NodeType != XmlNodeType.Element) {
					continue;
				}
				// An element claimed by the base is skipped whole, and handled stays true so the
				// next iteration does not Read past the node Skip landed on.
				handled = base.ProcessElement(childReader);
				if (handled) {
					childReader.Skip();
				}
				else if (childReader.LocalName == "cNvPr") {
					XmlReader subtree = childReader.ReadSubtree();
					// The subtree reader starts before its first node, so this Read moves it onto
					// the cNvPr start tag. A second cNvPr replaces the first, because each branch
					// assigns the field rather than adding to it.
					subtree.Read();
					nonVisualProps = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProps(subtree);
				}
				else if (childReader.LocalName == "cNvPicPr") {
					XmlReader subtree = childReader.ReadSubtree();
					subtree.Read();
					pictureProps = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualPictureProperties2(subtree);
				}
				else if (childReader.LocalName == "nvPr") {
					XmlReader subtree = childReader.ReadSubtree();
					subtree.Read();
					applicationProps = new ApplicationNonVisualProperties(subtree);
				}
			}
		}
		/// <summary>
		/// When this runs, all three fields hold empty instances, so WriteChildren writes each
		/// element instead of passing over a null one.
		/// </summary>
		protected override void InitializeState() {
			this.nonVisualProps = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProps();
			this.pictureProps = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualPictureProperties2();
			this.applicationProps = new ApplicationNonVisualProperties();
	}
		protected override void ResetState() {
	}
		protected override void ClearState() {
	}
		
		public override void WriteElement(TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool topLevel) {
			base.WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context, topLevel);
		}
		
		public override void WriteElement(TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			base.WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
		
		public override void WriteAttributes(TextWriter writer) {
		}
		
		public override void WriteChildren(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			this.WriteNonVisualProps(writer, context);
			this.WritePictureProps(writer, context);
			this.WriteApplicationProps(writer, context);
		}
		
		public void WriteNonVisualProps(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			// The newline goes out even when the field is null, so a missing child still leaves a
			// blank line in the output.
			writer.Write("\n");
			if ((this.nonVisualProps != null)) {
				this.nonVisualProps.Write(writer, "cNvPr", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}
		
		public void WritePictureProps(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			writer.Write("\n");
			if ((this.pictureProps != null)) {
				this.pictureProps.Write(writer, "cNvPicPr", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}
		
		public void WriteApplicationProps(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			writer.Write("\n");
			if ((this.applicationProps != null)) {
				this.applicationProps.Write(writer, "nvPr", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}
		
		public NonVisualPicture CreateCopy() {
			NonVisualPicture copy = new NonVisualPicture();
			// Null children stay null in the copy. cNvPr is cloned through CloneTyped, while the
			// other two go through Clone.
			copy.nonVisualProps = ((this.nonVisualProps == null) ? null : this.nonVisualProps.CloneTyped());
			copy.pictureProps = ((this.pictureProps == null) ? null : this.pictureProps.Clone());
			copy.applicationProps = ((this.applicationProps == null) ? null : this.applicationProps.Clone());
			return copy;
		}
		public override ElementBase CloneElement() {
			return this.CreateCopy();
		}
	}
}
