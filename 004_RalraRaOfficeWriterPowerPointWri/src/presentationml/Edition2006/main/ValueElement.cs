/*
 * Holds a single val attribute, read from XML as a raw string, written back under the
 * presentationml 2006 main namespace, and copied. The reader constructor records the attribute,
 * then hands any child elements to ProcessElement until EOF.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
	internal partial class ValueElement : ElementBase {
		public ValueElement() {
		}
		public ValueElement(System.Xml.XmlReader reader) : base(reader) {
			string attribute = reader.GetAttribute("val", "");
			// An empty val="" is treated like a missing one and leaves HasValue false.
			if (attribute != null && attribute.Length > 0) {
				Value = System.Convert.ToString(attribute, System.Globalization.CultureInfo.InvariantCulture);
				HasValue = true;
			}
			bool handled = false;
			while (!reader.EOF) {
				// No Read follows a handled element, because Skip has already advanced the reader.
				if (!handled) {
					reader.Read();
				}
				handled = false;
				if (reader.NodeType == System.Xml.XmlNodeType.Element) {
					handled = ProcessElement(reader);
					if (handled) {
						reader.Skip();
					}
				}
			}
		}
		protected override void ResetState() {
		}
		protected override void InitializeState() {
		}
		protected override void ClearState() {
		}
		public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces) {
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}
		public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
		public override void WriteAttributes(System.IO.TextWriter writer) {
			// val is written even when HasValue is false.
			writer.Write(" val=\"");
			ElementBase.WriteValue(writer, Value);
			writer.Write("\"");
		}
		public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
		}
		public ValueElement CloneValue() {
			// The copy shares the same immutable string and keeps HasValue, so an unset value
			// stays unset.
			ValueElement copy = new ValueElement();
			copy.Value = Value;
			copy.HasValue = HasValue;
			return copy;
		}
		public override ElementBase CloneElement() {
			return CloneValue();
		}
	}
}
