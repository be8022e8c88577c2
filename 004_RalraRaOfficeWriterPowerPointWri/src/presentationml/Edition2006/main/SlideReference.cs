/*
 * Models a slide reference with a required r:id relationship id, an optional numeric id and an
 * optional extension list, and writes it back in the PresentationML main namespace. The reading
 * constructor takes both attributes first. It then scans the element: children that ProcessElement
 * claims are skipped, and an extLst child is parsed into an ExtensionList. WriteChildren writes
 * that list, DeepCopy clones it, and ResetState drops only the numeric id.
 */
using System;
using System.IO;
using System.Xml;

using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{

internal partial class SlideReference : ElementBase
{
	internal string relationId;
	internal bool relationIdSet;
	/// <summary>
	/// Holds the unqualified id attribute as an unsigned value; idSet decides whether it is written
	/// and copied.
	/// </summary>
	internal uint idValue;
	internal bool idSet;
	internal ExtensionList extensions;

	public SlideReference()
	{
	}

	public SlideReference(XmlReader r) : base (r)
	{
		string s = r.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
		if (s != null && s.Length > 0)
		{
			relationId = System.Convert.ToString(s, (System.IFormatProvider) System.Globalization.CultureInfo.InvariantCulture);
			relationIdSet = true;
		}
		// The empty namespace argument picks the unprefixed id attribute, which is separate from
		// r:id.
		s = r.GetAttribute("id", "");
		if (s != null && s.Length > 0)
		{
			// Throws on text that is not an unsigned 32-bit number, for example "-1" or
			// "4294967296".
			idValue = System.Convert.ToUInt32(s, (System.IFormatProvider) System.Globalization.CultureInfo.InvariantCulture);
			idSet = true;
		}
		XmlReader reader = r;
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
			// When ProcessElement handles the element, the flag makes the next pass skip Read,
			// because Skip has already moved forward.
			skipped = ProcessElement(reader);
			if (skipped)
			{
				reader.Skip();
				continue;
			}
			// Other elements that ProcessElement leaves alone are not skipped, so the next Read
			// walks into their content. A second extLst replaces the first.
			if (reader.LocalName == "extLst")
			{
				XmlReader subreader = reader.ReadSubtree();
				// The subtree reader starts before extLst, and this Read places it on that element
				// before the list constructor sees it.
				subreader.Read();
				extensions = new ExtensionList(subreader);
			}
		}
	}

	protected override void ResetState()
	{
		// Afterwards WriteAttributes omits id and DeepCopy leaves idValue at 0, while relationId
		// and extensions stay as they were.
		idSet = false;
	}
	protected override void InitializeState()
	{
	}
	protected override void ClearState()
	{
	}
	public override void WriteElement(TextWriter w, string elementname, WriteContext ctx, bool declareNamespaces)
	{
		WriteElementCore(w, elementname, "http://schemas.openxmlformats.org/presentationml/2006/main", ctx, declareNamespaces);
	}
	public override void WriteElement(TextWriter w, string elementname, WriteContext ctx)
	{
		WriteElementCore(w, elementname, "http://schemas.openxmlformats.org/presentationml/2006/main", ctx);
	}
	public override void WriteAttributes(TextWriter w)
	{
		w.Write(" r:id=\"");
		WriteValue(w, relationId);
		w.Write("\"");
		if (idSet)
		{
			w.Write(" id=\"");
			WriteValue(w, idValue);
			w.Write("\"");
		}
	}
	public override void WriteChildren(TextWriter w, WriteContext ctx)
	{
		WriteExtensions(w, ctx);
	}

	public void WriteExtensions(TextWriter w, WriteContext ctx)
	{
		// The newline is written even when no extension list exists.
		w.Write("\n");
		if (extensions != null)
		{
			extensions.Write(w, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", ctx);
		}
	}

	#region Clone methods

	public SlideReference DeepCopy()
	{
		SlideReference obj = new SlideReference();
		obj.relationId = relationId;
		obj.relationIdSet = relationIdSet;
		// Without idSet the copy keeps the default 0 and false.
		if (idSet)
		{
			obj.idSet = true;
			obj.idValue = idValue;
		}
		obj.extensions = extensions == null ? null : extensions.Clone();
		return obj;
	}

	public override ElementBase CloneElement()
	{
		return DeepCopy();
	}

	#endregion
}
}
