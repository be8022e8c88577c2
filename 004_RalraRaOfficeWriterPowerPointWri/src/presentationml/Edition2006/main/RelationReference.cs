/*
 * Holds one relationship id taken from an element's r:id attribute and writes it back as an
 * element in the PresentationML main namespace. The reading constructor takes the attribute first
 * and then walks the rest of the element. Children that ProcessElement accepts are skipped, and no
 * child content is stored. On output, WriteAttributes supplies r:id, and DeepCopy supports
 * CloneElement.
 */
using System;
using System.IO;
using System.Xml;

using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{

internal partial class RelationReference : ElementBase
{
	/// <summary>
	/// Set from the r:id attribute in the officeDocument relationships namespace, and null until
	/// then.
	/// </summary>
	internal string relationId;
	/// <summary>
	/// True only when that attribute was present and non-empty; WriteAttributes does not consult
	/// it.
	/// </summary>
	internal bool relationIdSet;

	public RelationReference()
	{
	}

	public RelationReference(XmlReader r) : base (r)
	{
		string s = r.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
		// An empty attribute counts as absent, so relationId stays null and relationIdSet stays
		// false.
		if (s != null && s.Length > 0)
		{
			relationId = System.Convert.ToString(s, (System.IFormatProvider) System.Globalization.CultureInfo.InvariantCulture);
			relationIdSet = true;
		}
		XmlReader reader = r;
		// After Skip the reader already sits on the next node, so this flag stops the following
		// Read from jumping past it, such as a sibling that directly follows a skipped element.
		bool skipped = false;
		while (!reader.EOF)
		{
			if (!skipped)
			{
				reader.Read();
			}
			skipped = false;
			if (reader.NodeType == XmlNodeType.Element && ProcessElement(reader))
			{
				skipped = true;
				reader.Skip();
			}
		}
	}

	protected override void ResetState()
	{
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
		// r:id is written on every call, whether or not relationIdSet is true.
		w.Write(" r:id=\"");
		WriteValue(w, relationId);
		w.Write("\"");
	}
	public override void WriteChildren(TextWriter w, WriteContext ctx)
	{
	}

	#region Clone methods

	public RelationReference DeepCopy()
	{
		// Strings are immutable, so sharing the reference still leaves the copy independent.
		RelationReference obj = new RelationReference();
		obj.relationId = relationId;
		obj.relationIdSet = relationIdSet;
		return obj;
	}

	public override ElementBase CloneElement()
	{
		return DeepCopy();
	}

	#endregion
}
}
