/*
 * Parses a list of attrName child elements into the Values string list, and writes them back the
 * same way under the presentationml 2006 main namespace. The reader constructor walks every node
 * up to EOF. It offers each element to ProcessElement first and otherwise collects attrName text.
 * WriteChildren emits one simple element per stored string, and CloneValues copies the strings
 * into a new instance.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
	internal partial class AttributeNameListElement : ElementBase {
		public AttributeNameListElement() {
		}
		public AttributeNameListElement(System.Xml.XmlReader reader) : base(reader) {
			bool handled = false;
			while (!reader.EOF) {
				if (!handled) {
					// This Read is skipped when the previous pass already left the reader on a
					// fresh node, so no node is jumped over.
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
				// Values is created at the first element ProcessElement does not consume, even if
				// that element is not attrName.
				if (Values == null) {
					Values = new System.Collections.Generic.List<string>();
				}
				if (reader.LocalName == "attrName") {
					// ReadInnerXml moves the reader past the element, so adjacent attrName
					// siblings with nothing between them are drained by this loop. HtmlDecode
					// turns entities such as &amp; into &.
					do {
						Values.Add(System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
					} while (reader.LocalName == "attrName");
				}
			}
		}
		protected override void ResetState() {
		}
		protected override void InitializeState() {
		}
		protected override void ClearState() {
			Values = new System.Collections.Generic.List<string>();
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
			this.WriteValues(writer, context);
		}
		public void WriteValues(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			// Needs Values to be non-null, as it is after ClearState or once parsing has met an
			// element that ProcessElement did not consume.
			foreach (string value in Values) {
				ElementBase.WriteSimpleElement(writer, context, "attrName", "http://schemas.openxmlformats.org/presentationml/2006/main", value);
			}
		}
		public AttributeNameListElement CloneValues() {
			AttributeNameListElement copy = new AttributeNameListElement();
			foreach (string value in Values) {
				copy.Values.Add(value);
			}
			return copy;
		}
		public override ElementBase CloneElement() {
			return CloneValues();
		}
	}
}
