/*
 * Models a path gradient shade made of an optional path attribute, parsed by ShadePathParser, and
 * an optional fillToRect child held as a TileRectangle. The constructor reads the attribute and
 * then walks its reader to EOF, skipping elements that ProcessElement reports. It builds the
 * TileRectangle from a subtree reader positioned on fillToRect. Writing emits path only when
 * pathSpecified is set, then the fillToRect child if one exists. The explicit IElementWriter
 * members forward through an ElementBase cast to the public overrides.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{

using System;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;


internal partial class PathShade : ElementBase, IShadeProperties, IElementWriter
{
	public PathShade()
	{
	}

	public PathShade(XmlReader reader) : base(reader)
	{
		string value = reader.GetAttribute("path", "");
		if (value != null && value.Length > 0)
		{
			// An empty or missing attribute leaves path and pathSpecified unset, so nothing is
			// written for it.
			path = ShadePathParser.Parse(value);
			pathSpecified = true;
		}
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
			else if (reader.LocalName == "fillToRect")
			{
				XmlReader subtree = reader.ReadSubtree();
				subtree.Read();
				// A later fillToRect element replaces an earlier one, so only the last is kept.
				fillToRect = new TileRectangle(subtree);
			}
		}
	}

	protected override void ResetState()
	{
		// Clears the flag only; path keeps its value but is no longer written or copied.
		pathSpecified = false;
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
		if (pathSpecified)
		{
			writer.Write(" path=\"");
			ElementBase.WriteValue(writer, path);
			writer.Write("\"");
		}
	}

	void IElementWriter.WriteAttributes(TextWriter writer) { ((ElementBase)this).WriteAttributes(writer); }

	public override void WriteChildren(TextWriter writer, WriteContext context)
	{
		WriteFillToRect(writer, context);
	}

	void IElementWriter.WriteChildren(TextWriter writer, WriteContext context) { ((ElementBase)this).WriteChildren(writer, context); }

	public void WriteFillToRect(TextWriter writer, WriteContext context)
	{
		// The newline is written even when fillToRect is null and no child follows.
		writer.Write("\n");
		if (fillToRect != null)
		{
			fillToRect.WriteChild(writer, "fillToRect", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
	}

	public PathShade CreateCopy()
	{
		PathShade copy = new PathShade();
		if (pathSpecified)
		{
			copy.pathSpecified = true;
			copy.path = path;
		}
		// fillToRect goes through its own CreateCopy, and a null fillToRect stays null.
		copy.fillToRect = fillToRect == null ? null : fillToRect.CreateCopy();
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
