/*
 * Reads a DrawingML element that carries no attributes or children of its own, and writes it back
 * as an empty element in the DrawingML main namespace. The constructor walks the reader to its end
 * and offers each element node to the base class's ProcessElement. The write methods hand off to
 * WriteElementCore with the namespace fixed, so the output holds nothing beyond what the base
 * class keeps. Cloning gives a fresh instance with no fields copied.
 */
using System;
using System.Xml;
using System.IO;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
	class PlaceholderElement : ElementBase, ICopyable	, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter{
	public PlaceholderElement(){}
	public PlaceholderElement(XmlReader xml) : base(xml) {
		XmlReader reader = xml;
		// Set when ProcessElement consumed a node. After Skip the reader already sits on the next
		// node, so the next pass must not call Read, or that node would be lost.
		bool handled = false;
		while (!reader.EOF) {
			if (!handled)
				reader.Read();
			handled = false;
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
	public PlaceholderElement Clone() {
		return new PlaceholderElement() {
			};
		}
	ICopyable ICopyable.Copy() {
		return this.Clone();
		}
	}
}
