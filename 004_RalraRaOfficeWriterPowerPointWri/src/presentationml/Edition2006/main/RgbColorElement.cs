/*
 * Holds a color given as r, g and b attributes: it reads them from XML, writes them back under the
 * presentationml 2006 main namespace, and copies them. All three channels are stored as raw
 * strings with no parsing, so any text survives a read and write unchanged. Each channel has a Has
 * flag that is set only for a present, non-empty attribute. Child elements are only passed to
 * ProcessElement.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
	internal partial class RgbColorElement : ElementBase {
		public RgbColorElement() {
		}
		public RgbColorElement(System.Xml.XmlReader reader) : base(reader) {
			string attribute = reader.GetAttribute("r", "");
			// An empty r="" leaves RedValue unset and HasRedValue false; the g and b branches
			// follow the same rule.
			if (attribute != null && attribute.Length > 0) {
				RedValue = System.Convert.ToString(attribute, System.Globalization.CultureInfo.InvariantCulture);
				HasRedValue = true;
			}
			attribute = reader.GetAttribute("g", "");
			if (attribute != null && attribute.Length > 0) {
				GreenValue = System.Convert.ToString(attribute, System.Globalization.CultureInfo.InvariantCulture);
				HasGreenValue = true;
			}
			attribute = reader.GetAttribute("b", "");
			if (attribute != null && attribute.Length > 0) {
				BlueValue = System.Convert.ToString(attribute, System.Globalization.CultureInfo.InvariantCulture);
				HasBlueValue = true;
			}
			bool handled = false;
			// Reads until EOF, so the reader must end with this element, as a ReadSubtree reader
			// does.
			while (!reader.EOF) {
				if (!handled) {
					reader.Read();
				}
				handled = false;
				if (reader.NodeType == System.Xml.XmlNodeType.Element) {
					handled = ProcessElement(reader);
					// After Skip the reader already sits on the following node, and keeping
					// handled true stops the next Read from passing over it.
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
			// Writes r, g and b every time, ignoring the Has flags.
			writer.Write(" r=\"");
			ElementBase.WriteValue(writer, RedValue);
			writer.Write("\"");
			writer.Write(" g=\"");
			ElementBase.WriteValue(writer, GreenValue);
			writer.Write("\"");
			writer.Write(" b=\"");
			ElementBase.WriteValue(writer, BlueValue);
			writer.Write("\"");
		}
		public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
		}
		public RgbColorElement CloneColor() {
			// Strings are immutable, so copying the references gives an independent copy.
			RgbColorElement copy = new RgbColorElement();
			copy.RedValue = RedValue;
			copy.HasRedValue = HasRedValue;
			copy.GreenValue = GreenValue;
			copy.HasGreenValue = HasGreenValue;
			copy.BlueValue = BlueValue;
			copy.HasBlueValue = HasBlueValue;
			return copy;
		}
		public override ElementBase CloneElement() {
			return CloneColor();
		}
	}
}
