/*
 * Holds a color given as h, s and l attributes: it reads them from XML, writes them back under the
 * presentationml 2006 main namespace, and copies them. Hue is kept as an integer, while saturation
 * and luminance stay as raw strings. Each value has a Has flag that is set only when its attribute
 * was present and non-empty. Child elements are only offered to ProcessElement.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
	internal partial class HslColorElement : ElementBase {
		public HslColorElement() {
		}
		public HslColorElement(System.Xml.XmlReader reader) : base(reader) {
			string attribute = reader.GetAttribute("h", "");
			// An empty attribute counts as absent, so Hue keeps its default and HasHue stays
			// false.
			if (attribute != null && attribute.Length > 0) {
				// Convert.ToInt32 throws on text that is not a whole number or that exceeds the
				// Int32 range; for example h="120" gives 120, but h="1.5" fails.
				Hue = System.Convert.ToInt32(attribute, System.Globalization.CultureInfo.InvariantCulture);
				HasHue = true;
			}
			attribute = reader.GetAttribute("s", "");
			if (attribute != null && attribute.Length > 0) {
				Saturation = System.Convert.ToString(attribute, System.Globalization.CultureInfo.InvariantCulture);
				HasSaturation = true;
			}
			attribute = reader.GetAttribute("l", "");
			if (attribute != null && attribute.Length > 0) {
				Luminance = System.Convert.ToString(attribute, System.Globalization.CultureInfo.InvariantCulture);
				HasLuminance = true;
			}
			bool handled = false;
			// Consumes the reader up to EOF, so it expects a reader scoped to this element.
			while (!reader.EOF) {
				if (!handled) {
					reader.Read();
				}
				handled = false;
				if (reader.NodeType == System.Xml.XmlNodeType.Element) {
					handled = ProcessElement(reader);
					// Skip leaves the reader on the next node, so handled stays true and
					// suppresses the loop's next Read.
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
			// All three attributes are written whether or not their Has flags are set.
			writer.Write(" h=\"");
			ElementBase.WriteValue(writer, Hue);
			writer.Write("\"");
			writer.Write(" s=\"");
			ElementBase.WriteValue(writer, Saturation);
			writer.Write("\"");
			writer.Write(" l=\"");
			ElementBase.WriteValue(writer, Luminance);
			writer.Write("\"");
		}
		public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
		}
		public HslColorElement CloneHsl() {
			HslColorElement copy = new HslColorElement();
			copy.Hue = Hue;
			copy.HasHue = HasHue;
			copy.Saturation = Saturation;
			copy.HasSaturation = HasSaturation;
			copy.Luminance = Luminance;
			copy.HasLuminance = HasLuminance;
			return copy;
		}
		public override ElementBase CloneElement() {
			return CloneHsl();
		}
	}
}
