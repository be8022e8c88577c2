/*
 * Reads a list of tmpl children into Templates as TimeTemplate objects, writes them back under the
 * presentationml 2006 main namespace, and deep-copies them. Each tmpl is parsed through its own
 * subtree reader, so the TimeTemplate constructor sees only that element. Other elements are
 * offered to ProcessElement or otherwise ignored.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
	internal partial class TemplateListElement : ElementBase {
		public TemplateListElement() {
		}
		public TemplateListElement(System.Xml.XmlReader reader) : base(reader) {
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
					continue;
				}
				if (reader.LocalName == "tmpl") {
					// Templates stays null if no tmpl element appears, and WriteTemplates
					// tolerates that.
					if (Templates == null) {
						Templates = new System.Collections.Generic.List<TimeTemplate>();
					}
					// A ReadSubtree reader starts before its first node, so the extra Read puts it
					// on the tmpl start tag before TimeTemplate parses it.
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					TimeTemplate template = new TimeTemplate(subtree);
					Templates.Add(template);
				}
			}
		}
		protected override void ResetState() {
		}
		protected override void InitializeState() {
		}
		protected override void ClearState() {
			Templates = new System.Collections.Generic.List<TimeTemplate>();
		}
		public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces) {
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}
		public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
		public override void WriteAttributes(System.IO.TextWriter writer) {
		}
		public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			this.WriteTemplates(writer, context);
		}
		public void WriteTemplates(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			if (Templates == null) {
				return;
			}
			foreach (TimeTemplate template in Templates) {
				// The newline is written even for a null entry, whose element is then left out.
				writer.Write("\n");
				if (template != null) {
					template.Write(writer, "tmpl", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}
		public TemplateListElement CloneTemplates() {
			TemplateListElement copy = new TemplateListElement();
			// Each entry is copied with DeepCopy rather than shared; the cast throws if DeepCopy
			// returns anything other than a TimeTemplate.
			foreach (TimeTemplate template in Templates) {
				copy.Templates.Add((TimeTemplate)template.DeepCopy());
			}
			return copy;
		}
		public override ElementBase CloneElement() {
			return CloneTemplates();
		}
	}
}
