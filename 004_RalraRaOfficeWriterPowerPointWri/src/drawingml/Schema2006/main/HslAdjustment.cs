/*
 * Holds the hue, sat and lum attributes of a DrawingML element. It reads them from the reader and
 * writes back each one that was present in the input or differs from its default. hue is parsed as
 * an integer, while sat and lum are kept as raw strings, so their default check is a plain string
 * comparison against "0%".
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
internal partial class HslAdjustment : ElementBase, ICopyable, IElementWriter
{
	public HslAdjustment() : base()
	{
	}
	public HslAdjustment(XmlReader reader) : base(reader)
	{
		string value = reader.GetAttribute("hue", "");
		if (value != null && value.Length > 0)
		{
			// Parsed with the invariant culture; a non-numeric value raises FormatException, and a
			// value outside the Int32 range raises OverflowException.
			hue = Convert.ToInt32(value, CultureInfo.InvariantCulture);
			hueSet = true;
		}
		value = reader.GetAttribute("sat", "");
		if (value != null && value.Length > 0)
		{
			// Convert.ToString on a string returns the same string, so a value like "25%" is
			// stored exactly as written.
			sat = Convert.ToString(value, CultureInfo.InvariantCulture);
			satSet = true;
		}
		value = reader.GetAttribute("lum", "");
		if (value != null && value.Length > 0)
		{
			lum = Convert.ToString(value, CultureInfo.InvariantCulture);
			lumSet = true;
		}
		bool handled = false;
		while (!reader.EOF)
		{
			if (!handled)
			{
				reader.Read();
			}
			handled = false;
			if (reader.NodeType != XmlNodeType.Element)
			{
				continue;
			}
			handled = this.ProcessElement(reader);
			if (handled)
			{
				reader.Skip();
			}
		}
	}
	protected override void ResetState()
	{
		// These are the defaults that WriteAttributes compares against: 0 for hue and "0%" for sat
		// and lum.
		hue = Convert.ToInt32("0", CultureInfo.InvariantCulture);
		sat = Convert.ToString("0%", CultureInfo.InvariantCulture);
		lum = Convert.ToString("0%", CultureInfo.InvariantCulture);
	}
	protected override void InitializeState(){}
	protected override void ClearState(){}
	public override void WriteElement(TextWriter writer, string elementName, WriteContext context, bool declareNamespaces)
	{
		this.WriteElementCore(writer,elementName,"http://schemas.openxmlformats.org/drawingml/2006/main",context,declareNamespaces);
	}
	public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
	{
		this.WriteElementCore(writer,elementName,"http://schemas.openxmlformats.org/drawingml/2006/main",context);
	}
	void IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context)
	{
		this.WriteElement(writer,elementName,context);
	}
	public override void WriteAttributes(TextWriter writer)
	{
		// An attribute is written if it was read from the input or differs from its default. For
		// example, hue="0" in the input is still written, but a missing hue left at 0 is omitted.
		if (hue != Convert.ToInt32("0", CultureInfo.InvariantCulture) || hueSet)
		{
			writer.Write(" hue=\"");
			ElementBase.WriteValue(writer,(object)hue);
			writer.Write("\"");
		}
		// The comparison is ordinal, so "0.0%" differs from "0%" and is written even when satSet
		// is false.
		if (sat != Convert.ToString("0%", CultureInfo.InvariantCulture) || satSet)
		{
			writer.Write(" sat=\"");
			ElementBase.WriteValue(writer,(object)sat);
			writer.Write("\"");
		}
		if (lum != Convert.ToString("0%", CultureInfo.InvariantCulture) || lumSet)
		{
			writer.Write(" lum=\"");
			ElementBase.WriteValue(writer,(object)lum);
			writer.Write("\"");
		}
	}
	void IElementWriter.WriteAttributes(TextWriter writer)
	{
		this.WriteAttributes(writer);
	}
	public override void WriteChildren(TextWriter writer, WriteContext context)
	{
	}
	void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
	{
		this.WriteChildren(writer,context);
	}
	public HslAdjustment Duplicate()
	{
		// The Set flags are copied with the values so the copy writes the same attributes.
		HslAdjustment copy = new HslAdjustment();
		copy.hue = hue;
		copy.hueSet = hueSet;
		copy.sat = sat;
		copy.satSet = satSet;
		copy.lum = lum;
		copy.lumSet = lumSet;
		return copy;
	}
	ICopyable ICopyable.Copy()
	{
		return this.Duplicate();
	}
	public override ElementBase CloneElement()
	{
		return this.Duplicate();
	}
}
}
