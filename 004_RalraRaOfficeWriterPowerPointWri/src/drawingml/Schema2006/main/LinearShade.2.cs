/*
 * Models a linear gradient shade with an optional integer ang attribute and an on/off scaled
 * attribute. Each has a Specified flag that decides whether it is written and copied. The
 * constructor reads both attributes, then walks the reader to EOF, skipping elements that
 * ProcessElement reports and keeping no children. The IElementWriter methods are explicit
 * implementations that forward through an ElementBase cast, which dispatches to the public
 * overrides. CreateCopy serves both CloneShade and CloneElement.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{

using System;
using System.Globalization;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;


internal partial class LinearShade : ElementBase, IShadeProperties, IElementWriter
{
	public LinearShade()
	{
	}

	public LinearShade(XmlReader reader) : base(reader)
	{
		string value = reader.GetAttribute("ang", "");
		if (value != null && value.Length > 0)
		{
			// Parsed with the invariant culture, so "5400000" gives 5400000; text that is not an
			// integer, or is outside the Int32 range, makes Convert.ToInt32 throw.
			angle = Convert.ToInt32(value, CultureInfo.InvariantCulture);
			angleSpecified = true;
		}
		value = reader.GetAttribute("scaled", "");
		if (value != null && value.Length > 0)
		{
			scaled = OnOffConverter.Parse(value);
			scaledSpecified = true;
		}
		bool skipped = false;
		while (!reader.EOF)
		{
			if (!skipped)
			{
				reader.Read();
			}
			skipped = false;
			if (reader.NodeType == XmlNodeType.Element)
			{
				skipped = ProcessElement(reader);
				if (skipped)
				{
					// After Skip the reader already sits on the next node, hence the flag that
					// suppresses the following Read.
					reader.Skip();
				}
			}
		}
	}

	protected override void ResetState()
	{
		// Clears only the flags; the stored values remain but are no longer written or copied.
		angleSpecified = false;
		scaledSpecified = false;
	}

	protected override void InitializeState() { }

	protected override void ClearState() { }

	public override void WriteElement(TextWriter writer, String elementName, WriteContext context, bool flag)
	{
		WriteElement(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, flag);
	}

	void IElementWriter.WriteElement(TextWriter writer, String elementName, WriteContext context, bool flag) { ((ElementBase)this).WriteElement(writer, elementName, context, flag); }

	public override void WriteElement(TextWriter writer, String elementName, WriteContext context)
	{
		WriteElement(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
	}

	void IElementWriter.WriteElement(TextWriter writer, String elementName, WriteContext context) { ((ElementBase)this).WriteElement(writer, elementName, context); }

	public override void WriteAttributes(TextWriter writer)
	{
		if (angleSpecified)
		{
			writer.Write(" ang=\"");
			ElementBase.WriteValue(writer, angle);
			writer.Write("\"");
		}
		if (scaledSpecified)
		{
			writer.Write(" scaled=\"");
			ElementBase.WriteValue(writer, scaled);
			writer.Write("\"");
		}
	}

	void IElementWriter.WriteAttributes(TextWriter writer) { ((ElementBase)this).WriteAttributes(writer); }

	public override void WriteChildren(TextWriter writer, WriteContext context) { }

	void IElementWriter.WriteChildren(TextWriter writer, WriteContext context) { ((ElementBase)this).WriteChildren(writer, context); }

	public LinearShade CreateCopy()
	{
		LinearShade copy = new LinearShade();
		// Unspecified values are left at the copy's defaults instead of being copied.
		if (angleSpecified)
		{
			copy.angleSpecified = true;
			copy.angle = angle;
		}
		if (scaledSpecified)
		{
			copy.scaledSpecified = true;
			copy.scaled = scaled;
		}
		return copy;
	}

	public IShadeProperties CloneShade()
	{
		return CreateCopy();
	}

	public override ElementBase CloneElement()
	{
		return CreateCopy();
	}

}

}
