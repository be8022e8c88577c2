using System;
using System.Xml;
using System.IO;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
	class UnknownElement : DrawingElement, ICopyable	, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter{
	public UnknownElement(){}
	/// <summary>
	/// Reads to EOF, passing children the base class recognises to TryReadElement and skipping
	/// them. Everything else is dropped, so the element keeps no content of its own.
	/// </summary>
	public UnknownElement(XmlReader xml) : base(xml) {
		XmlReader reader = xml;
		bool handled = false;
		while (!reader.EOF) {
			// Skip already advanced the reader, so Read is suppressed on the next pass to avoid
			// losing a sibling.
			if (!handled)
				reader.Read();
			handled = false;
			if (reader.NodeType != XmlNodeType.Element)
				continue;
			handled = base.TryReadElement(reader);
			if (handled)
				reader.Skip();
			}
		}
	protected override void InitializeDefaults() {
		}
	protected override void ResetState() {
		}
	protected override void ClearValues() {
		}
	public override void WriteElement(TextWriter writer, String name, WriteContext context, Boolean omitPrefix) {
		this.WriteElement(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, omitPrefix);
		}
	void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(TextWriter writer, String name, WriteContext context, Boolean omitPrefix) {  this.WriteElement(writer , name , context, omitPrefix);  } 
	public override void WriteElement(TextWriter writer, String name, WriteContext context) {
		this.WriteElement(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
	void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(TextWriter writer, String name, WriteContext context) {  this.WriteElement(writer , name , context);  } 
	/// <summary>
	/// Writes no attributes and no body, so serialising yields an empty element in the drawingml
	/// main namespace.
	/// </summary>
	public override void WriteAttributes(TextWriter writer) {
		}
	void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(TextWriter writer) {  this.WriteAttributes(writer );  } 
	public override void WriteBody(TextWriter writer, WriteContext context) {
		}
	void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteBody(TextWriter writer, WriteContext context) {  this.WriteBody(writer , context);  } 
	public override DrawingElement CloneAsElement() {
		return this.Clone();
		}
	/// <summary>
	/// The class holds no state of its own, so a fresh instance serves as the copy.
	/// </summary>
	public UnknownElement Clone() {
		return new UnknownElement() {
			};
		}
	/// <summary>
	/// The interface paths forward to the public members so that both behave identically.
	/// </summary>
	ICopyable ICopyable.CloneAsElement() {
		return this.Clone();
		}
	}
}
