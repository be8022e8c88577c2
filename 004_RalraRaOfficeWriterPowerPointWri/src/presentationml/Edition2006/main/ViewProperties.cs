/*
 * Holds view settings read from four optional attributes, bw, showCaptions, layout and frame, plus
 * an optional extLst child, and writes them back in the presentationml main namespace. Each
 * attribute has a paired Set flag. The reading constructor raises a flag only when its attribute
 * is present and non-empty, and converts the text with BooleanConverter, LayoutValues or
 * FrameValues. ResetState supplies the defaults that WriteAttributes compares against, and
 * CreateCopy copies the values and flags and clones the extension list.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	using System.IO;
	using System.Xml;

	internal partial class ViewProperties : ElementBase {
		
		internal bool blackWhite;
		
		internal bool blackWhiteSet;
		
		internal bool showCaptions;
		
		internal bool showCaptionsSet;
		
		internal string layout;
		
		internal bool layoutSet;
		
		internal string frame;
		
		internal bool frameSet;
		
		internal ExtensionList extensionList;
		
		public ViewProperties() {
		}
		public ViewProperties(XmlReader reader) : base(reader) {
			string value = reader.GetAttribute("bw", "");
			// The value variable is reused for each attribute. An absent or empty attribute leaves
			// both the field and its Set flag unchanged.
			if (value != null && value.Length > 0) {
				blackWhite = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
				this.blackWhiteSet = true;
			}
			value = reader.GetAttribute("showCaptions", "");
			if (value != null && value.Length > 0) {
				showCaptions = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
				this.showCaptionsSet = true;
			}
			value = reader.GetAttribute("layout", "");
			if (value != null && value.Length > 0) {
				layout = LayoutValues.Parse(value);
				this.layoutSet = true;
			}
			value = reader.GetAttribute("frame", "");
			if (value != null && value.Length > 0) {
				frame = FrameValues.Parse(value);
				this.frameSet = true;
			}
			XmlReader childReader = reader;
			bool handled = false;
			// Elements claimed by base.ProcessElement are skipped whole and the next Read is held
			// back so no sibling is missed. Any other extLst is parsed through its own subtree
			// reader and replaces an earlier one.
			while (!childReader.EOF) {
				if (!handled) {
					childReader.Read();
				}
				handled = false;
				if (childReader.NodeType == XmlNodeType.Element) {
					handled = base.ProcessElement(childReader);
					if (handled) {
						childReader.Skip();
					}
					else if (childReader.LocalName == "extLst") {
						XmlReader subtree = childReader.ReadSubtree();
						subtree.Read();
						extensionList = new ExtensionList(subtree);
					}
				}
			}
		}
		protected override void InitializeState() {
		}
		protected override void ResetState() {
			// These are the same defaults WriteAttributes tests against, so after a reset with no
			// Set flags raised, no attribute is written.
			this.blackWhite = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false") ;
			this.showCaptions = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false") ;
			this.layout = LayoutValues.GetDefault() ;
			this.frame = FrameValues.GetDefault() ;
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
			// An attribute is written when its value differs from the default or its Set flag is
			// raised. For example, blackWhite set to true in code with blackWhiteSet false is
			// written because true differs from the parsed false default. A bw attribute in the
			// input that carries the default value is still written because blackWhiteSet is true,
			// so the round trip keeps it.
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(blackWhite, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || this.blackWhiteSet) {
				writer.Write(" bw=\"");
				ElementBase.WriteValue(writer, ((object)(blackWhite)));
				writer.Write("\"");
			}
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(this.showCaptions, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || this.showCaptionsSet) {
				writer.Write(" showCaptions=\"");
				ElementBase.WriteValue(writer, ((object)(this.showCaptions)));
				writer.Write("\"");
			}
			// layout and frame follow the same rule, comparing against LayoutValues.GetDefault and
			// FrameValues.GetDefault, the values ResetState assigns.
			if (LayoutValues.NotEqual(this.layout, LayoutValues.GetDefault()) || this.layoutSet) {
				writer.Write(" layout=\"");
				ElementBase.WriteValue(writer, ((object)(this.layout)));
				writer.Write("\"");
			}
			if (FrameValues.NotEqual(this.frame, FrameValues.GetDefault()) || this.frameSet) {
				writer.Write(" frame=\"");
				ElementBase.WriteValue(writer, ((object)(this.frame)));
				writer.Write("\"");
			}
		}
		
		public override void WriteChildren(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			this.WriteExtensionList(writer, context);
		}
		
		public void WriteExtensionList(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			// The newline is written even when extensionList is null, so a view without extLst
			// still produces a blank line here.
			writer.Write("\n");
			if ((this.extensionList != null)) {
				this.extensionList.Write(writer, "extLst", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}
		
		public ViewProperties CreateCopy() {
			ViewProperties copy = new ViewProperties();
			copy.blackWhite = this.blackWhite;
			copy.blackWhiteSet = this.blackWhiteSet;
			copy.showCaptions = this.showCaptions;
			copy.showCaptionsSet = this.showCaptionsSet;
			copy.layout = this.layout;
			copy.layoutSet = this.layoutSet;
			copy.frame = this.frame;
			copy.frameSet = this.frameSet;
			// Booleans and strings are copied directly, and only the extension list is cloned, so
			// the copy never shares it with the original.
			copy.extensionList = ((this.extensionList == null) ? null : this.extensionList.CloneTyped());
			return copy;
		}
		public override ElementBase CloneElement() {
			return this.CreateCopy();
		}
	}
}
