/*
 * Holds a single val attribute read from the start element as a string and written back unchanged.
 * The constructor reads the attribute first and then walks the child elements, which only
 * ElementBase.ProcessElement can consume. Copy carries both val and the hasValue flag.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
internal partial class SpacingPercent : ElementBase
{
	public SpacingPercent () {
	}

	public SpacingPercent (XmlReader reader) : base (reader) {
		// The attribute must be read before the loop, because Read moves the reader off the start
		// element where the attribute is found.
		string text = reader.GetAttribute("val", "");
		// A missing or empty attribute leaves val and hasValue at their current values.
		if (text != null && text.Length > 0) {
			// Passing a string to Convert.ToString returns that same string, so the culture
			// argument has no effect here.
			val = Convert.ToString(text, CultureInfo.InvariantCulture);
			hasValue = true;
		}
		XmlReader current = reader;
		bool skipped = false;
		while (!current.EOF) {
			if (!skipped) {
				current.Read();
			}
			skipped = false;
			if (current.NodeType != XmlNodeType.Element) { continue; }
			skipped = base.ProcessElement(current);
			if (skipped) {
				current.Skip();
			}
		}
	}

	protected override void ResetState() {
	}

	protected override void InitializeState() {
	}

	protected override void ClearState() {
	}

	public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
	{
		WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
	}

	public override void WriteElement(TextWriter writer, string name, WriteContext context) {
		WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
	}

	public override void WriteAttributes(TextWriter writer)
	{
		// val is written whether or not hasValue is set.
		writer.Write(" val=\"");
		ElementBase.WriteValue(writer, (object)val);
		writer.Write("\"");
	}

	public override void WriteChildren(TextWriter writer, WriteContext context) {
	}

	public SpacingPercent Copy()
	{
		SpacingPercent copy = new SpacingPercent();
		copy.val = val;
		copy.hasValue = hasValue;
		return copy;
	}

	public override ElementBase CloneElement () {
		return Copy();
	}
}
}
