/*
 * Parses an element that has no fields of its own, routing every element node through the base
 * ProcessElement. It writes the element back as an empty element in the DrawingML main namespace
 * via WriteElementCore. Attribute and child output are both empty, and Clone returns a new
 * instance with nothing copied. Any content not held by the base class is therefore dropped on a
 * round trip.
 */
using System;
using System.Xml;
using System.IO;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
	class UnknownElement : ElementBase, ICopyable	, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter{
	public UnknownElement(){}
	public UnknownElement(XmlReader xml) : base(xml) {
		XmlReader reader = xml;
		// After a handled element is skipped, the reader already rests on the next node, so this
		// flag suppresses the Read that would otherwise pass over it.
		bool handled = false;
		while (!reader.EOF) {
			if (!handled)
				reader.Read();
			handled = false;
			// Text, whitespace and end tags are ignored. An unhandled element is read into, so its
			// children are checked too.
			if (reader.NodeType != XmlNodeType.Element)
				continue;
			handled = base.ProcessElement(reader);
			if (handled)
				reader.Skip();
			}
		}
	protected override void ResetState() {
		}
	protected override void InitializeState() {
		}
	protected override void ClearState() {
		}
	public override void WriteElement(TextWriter writer, String name, WriteContext context, Boolean declareNamespaces) {
		this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
	void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(TextWriter writer, String name, WriteContext context, Boolean omitPrefix) {  this.WriteElement(writer , name , context, omitPrefix);  } 
	public override void WriteElement(TextWriter writer, String name, WriteContext context) {
		this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
	void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(TextWriter writer, String name, WriteContext context) {  this.WriteElement(writer , name , context);  } 
	public override void WriteAttributes(TextWriter writer) {
		}
	void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(TextWriter writer) {  this.WriteAttributes(writer );  } 
	public override void WriteChildren(TextWriter writer, WriteContext context) {
		}
	void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(TextWriter writer, WriteContext context) {  this.WriteChildren(writer , context);  } 
	public override ElementBase CloneElement() {
		return this.Clone();
		}
	public UnknownElement Clone() {
		return new UnknownElement() {
			};
		}
	ICopyable ICopyable.Copy() {
		return this.Clone();
		}
	}
}
