/*
 * Reads and writes one DrawingML main-namespace extension entry. The reading constructor takes the
 * uri attribute and then keeps an element found inside as an opaque child. The writer methods emit
 * the uri attribute and replay that child through an XmlWriter. Parsed state lives in uriValue,
 * uriSet and childElement, and Clone copies all three to a new instance.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Globalization;
using System.Xml.Serialization;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using s = System;
using u = System.Text;
using sx = System.Xml;
using sxs = System.Xml.Serialization;
using cl = System.Collections;
using sc = System.Collections;
using sg = System.Globalization;
using scm = System.ComponentModel;
using diag = System.Diagnostics;
using sd = System.Diagnostics;
using ju = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
	internal partial class ExtensionEntry : ElementBase {
		public ExtensionEntry() : base() {
		}
		public ExtensionEntry(XmlReader reader) : base(reader) {
			// skipped records that the last element was passed over with Skip, which already
			// leaves the reader on the following node, so the next pass must not call Read or that
			// node would be lost.
			bool skipped = false;
			XmlReader current = null;

			string value;
			value = reader.GetAttribute("uri", "");
			if (value != null)
			{
				// An empty uri is treated like a missing one: uriValue is left as it is and uriSet
				// stays false.
				if (value.Length > 0)
				{
					uriValue = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
					uriSet = true;
				}
			}
			current = reader;
			skipped = false;
			while (!current.EOF) {
				if (skipped) {
					skipped = false;
				}
				else {
					current.Read();
				}

				if (current.NodeType == XmlNodeType.Element) {
					skipped = ProcessElement(current);

					if (skipped) {
						current.Skip();
						continue;
					}
					// Each element not passed over is read whole as the child; if several occur,
					// childElement keeps the last one.
					childElement = ReadAnyElement(current);

					continue;
				}
			}
		}
		protected override void ResetState() {
		}
		protected override void InitializeState() {
		}
		protected override void ClearState() {
		}
		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces) {
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
		public override void WriteElement(TextWriter writer, string name, WriteContext context) {
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		/// <summary>
		/// The uri attribute is written whether or not uriSet is true.
		/// </summary>
		public override void WriteAttributes(TextWriter writer) {
			writer.Write(" uri=\"");
			WriteValue(writer, uriValue);
			writer.Write("\"");

		}

		public override void WriteChildren(TextWriter writer, WriteContext context) {

			// A fragment-level writer with no declaration lets the stored child be written as a
			// bare element inside text the caller is already producing. Flush makes the buffered
			// output reach writer before this method returns.
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = true;
			settings.ConformanceLevel = ConformanceLevel.Fragment;
			XmlWriter xmlWriter = XmlWriter.Create(writer, settings);
			if (childElement != null)
			{
				childElement.WriteTo(xmlWriter);
			}
			xmlWriter.Flush();
		}
		public ExtensionEntry Clone() {
			ExtensionEntry copy = new ExtensionEntry();
			copy.uriValue = this.uriValue;
			copy.uriSet = this.uriSet;
			// childElement is assigned rather than copied, so the clone and the original share one
			// child object.
			copy.childElement = this.childElement;
			return copy;
		}
		public override ElementBase CloneElement() {
			return Clone();
		}
	}
}
