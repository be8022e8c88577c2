/*
 * Parses tab child elements into an ordered list of PositionAlignElement entries and writes each
 * entry back as a tab element in the DrawingML main namespace. The constructor offers each child
 * element to ElementBase.ProcessElement first and parses a tab only if the base does not claim it.
 * The list is created on the first tab, so input with no tabs leaves tabStops null and the writer
 * outputs nothing. ClearState replaces it with an empty list. Copy adds each entry's DeepCopy to
 * the new instance's list in the same order.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
internal partial class TabStopList : ElementBase
{
	public TabStopList () {
	}

	public TabStopList (XmlReader reader) : base (reader) {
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
				continue;
			}
			if ("tab" == current.LocalName) {
				// The list is created lazily, so null means no tab was read, and that is distinct
				// from an empty list set by ClearState.
				if (tabStops == null) {
					tabStops = new List<PositionAlignElement>();
				}
				XmlReader subtree = current.ReadSubtree();
				subtree.Read();
				PositionAlignElement tab = new PositionAlignElement(subtree);
				// Entries are appended in document order, and WriteTabs emits them in that same
				// order.
				tabStops.Add(tab);
			}
		}
	}

	protected override void ResetState() {
	}

	protected override void InitializeState() {
	}

	protected override void ClearState() {
		// Assigns a new empty list, which discards the previous entries rather than clearing the
		// old list object.
		tabStops = new List<PositionAlignElement>();
	}

	public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
	{
		WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
	}

	public override void WriteElement(TextWriter writer, string name, WriteContext context)
	{
		WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
	}

	public override void WriteAttributes(TextWriter writer)
	{
	}

	public override void WriteChildren(TextWriter writer, WriteContext context) {
		WriteTabs(writer, context);
	}

	public void WriteTabs(TextWriter writer, WriteContext context) {
		// A null list writes nothing at all, not even a newline.
		if (tabStops == null) {
			return;
		}
		foreach (PositionAlignElement tab in tabStops) {
			// A newline precedes every entry, including null ones. For example, two tabs with one
			// null produce two newlines but only one tab element.
			writer.Write("\n");
			if (tab != null) {
				tab.Write(writer, "tab", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
	}

	public TabStopList Copy()
	{
		TabStopList copy = new TabStopList();
		foreach (PositionAlignElement tab in tabStops) {
			// DeepCopy's result is cast through object to PositionAlignElement before it is added,
			// and the order of the source list is kept.
			copy.tabStops.Add((PositionAlignElement)(object)tab.DeepCopy());
		}
		return copy;
	}

	public override ElementBase CloneElement ()
	{
		return Copy();
	}
}
}
