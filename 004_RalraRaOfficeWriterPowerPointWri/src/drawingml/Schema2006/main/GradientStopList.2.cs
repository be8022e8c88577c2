/*
 * Holds a list of gradient stops read from gs child elements and writes each back as a gs element
 * in the DrawingML main namespace. The constructor walks its reader to EOF and skips elements that
 * ProcessElement reports. It hands each remaining gs element to a GradientStop built from that
 * element's own subtree reader. The list is created on the first gs, so it stays null when none
 * appear.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{

using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;


internal partial class GradientStopList : ElementBase
	{
	public GradientStopList()
	{
	}

	public GradientStopList(XmlReader reader) : base(reader)
	{
		bool skipped = false;
		while (!reader.EOF)
		{
			if (!skipped)
			{
				reader.Read();
			}
			skipped = false;
			if (reader.NodeType != XmlNodeType.Element)
			{
				continue;
			}
			skipped = ProcessElement(reader);
			if (skipped)
			{
				reader.Skip();
			}
			else if (reader.LocalName == "gs")
			{
				if (gradientStops == null)
				{
					gradientStops = new List<GradientStop>();
				}
				XmlReader subtree = reader.ReadSubtree();
				// Moves the subtree reader onto the gs start tag, so the GradientStop constructor
				// can read attributes from it straight away.
				subtree.Read();
				gradientStops.Add(new GradientStop(subtree));
			}
		}
	}

	protected override void ResetState() { }

	protected override void InitializeState() { }

	protected override void ClearState()
	{
		// ClearState replaces the list with an empty one rather than leaving it null.
		gradientStops = new List<GradientStop>();
	}

	public override void WriteElement(TextWriter writer, String elementName, WriteContext context, bool flag)
	{
		WriteElement(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, flag);
	}

	public override void WriteElement(TextWriter writer, String elementName, WriteContext context)
	{
		WriteElement(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
	}

	public override void WriteAttributes(TextWriter writer) { }

	public override void WriteChildren(TextWriter writer, WriteContext context)
	{
		WriteGradientStops(writer, context);
	}

	public void WriteGradientStops(TextWriter writer, WriteContext context)
	{
		if (gradientStops == null)
		{
			return;
		}
		foreach (GradientStop stop in gradientStops)
		{
			// A newline precedes each entry, including null entries, which produce no element.
			writer.Write("\n");
			if (stop != null)
			{
				stop.Write(writer, "gs", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
	}

	public GradientStopList CreateCopy()
	{
		GradientStopList copy = new GradientStopList();
		foreach (GradientStop stop in gradientStops)
		{
			copy.gradientStops.Add((GradientStop)stop.Clone());
		}
		return copy;
	}

	public override ElementBase CloneElement()
	{
		return CreateCopy();
	}

	}
}
