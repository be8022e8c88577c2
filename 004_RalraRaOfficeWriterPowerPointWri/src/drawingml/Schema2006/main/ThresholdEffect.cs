/*
 * Reads and writes a DrawingML threshold effect, whose one attribute, thresh, is kept as an
 * unparsed string. The constructor stores thresh only when it is non-empty and sets hasThreshold.
 * It then walks the remaining nodes, passing each element to the base ProcessElement and skipping
 * those it handles. Writing always emits thresh, and Clone copies both the value and the flag.
 */
using System;
using System.Globalization;
using System.Xml;
using System.IO;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
	partial class ThresholdEffect : ElementBase, ICopyable	, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter{
	public ThresholdEffect(){}
	public ThresholdEffect(XmlReader xml) : base(xml) {
		String value = xml.GetAttribute("thresh", "");
		// A missing or empty thresh leaves threshold as it was and hasThreshold false.
		if (value != null && value.Length > 0) {
				threshold = Convert.ToString(value,CultureInfo.InvariantCulture);
				hasThreshold = true;
				}
		XmlReader reader = xml;
		// Prevents a second Read after Skip, which already leaves the reader on the next node.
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
	public override void WriteElement(TextWriter writer, String name, WriteContext context, Boolean omitPrefix) {
		this.WriteElement(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, omitPrefix);
		}
	void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(TextWriter writer, String name, WriteContext context, Boolean omitPrefix) {  this.WriteElement(writer , name , context, omitPrefix);  } 
	public override void WriteElement(TextWriter writer, String name, WriteContext context) {
		this.WriteElement(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
	void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(TextWriter writer, String name, WriteContext context) {  this.WriteElement(writer , name , context);  } 
	public override void WriteAttributes(TextWriter writer) {
		// Unlike the parse side, this does not test hasThreshold, so thresh is written on every
		// call with whatever threshold holds.
		writer.Write(" thresh=\"");
		ElementBase.WriteValue(writer ,threshold);
		writer.Write("\"");
		}
	void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(TextWriter writer) {  this.WriteAttributes(writer );  } 
	public override void WriteChildren(TextWriter writer, WriteContext context) {
		}
	void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(TextWriter writer, WriteContext context) {  this.WriteChildren(writer , context);  } 
	public override ElementBase CloneElement() {
		return this.Clone();
		}
	public ThresholdEffect Clone() {
		// The copy carries hasThreshold too, so a clone keeps the record of whether thresh was
		// present on input.
		return new ThresholdEffect() {
			threshold = threshold, hasThreshold = hasThreshold, 
			};
		}
	ICopyable ICopyable.CloneAsElement() {
		return this.Clone();
		}
	}
}
