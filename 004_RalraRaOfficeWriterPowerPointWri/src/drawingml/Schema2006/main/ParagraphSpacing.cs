/*
 * Reads and writes paragraph spacing given either as a percentage (spcPct) or as points (spcPts),
 * with kind recording which form was read. The constructor offers each child element to
 * ElementBase.ProcessElement first and parses it only if the base does not claim it. If both
 * children appear, both fields are filled, but kind names the one read last. WriteChildren calls
 * both writers, and each one writes only when kind matches, so at most one child is emitted. Copy
 * carries both values and kind.
 */
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
internal partial class ParagraphSpacing : ElementBase
{
	public ParagraphSpacing () {
	}

	public ParagraphSpacing (XmlReader reader) : base (reader) {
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
				// Without this continue, an element claimed and skipped by the base could still be
				// matched against the spcPct and spcPts names.
				continue;
			}
			if ("spcPct" == current.LocalName) {
				// ReadSubtree limits the child parser to this one element. The extra Read puts the
				// subtree reader on the start element, where the child constructor reads its
				// attributes.
				XmlReader subtree = current.ReadSubtree();
				subtree.Read();
				spcPct = new SpacingPercent(subtree);
				kind = SpacingKind.Percent;
			} else if ("spcPts" == current.LocalName) {
				XmlReader subtree = current.ReadSubtree();
				subtree.Read();
				spcPts = new IntValueElement2(subtree);
				kind = SpacingKind.Points;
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

	public override void WriteElement(TextWriter writer, string name, WriteContext context)
	{
		WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
	}

	public override void WriteAttributes(TextWriter writer)
	{
	}

	public override void WriteChildren(TextWriter writer, WriteContext context)
	{
		WriteSpacingPercent(writer, context);
		WriteSpacingPoints(writer, context);
	}

	public void WriteSpacingPercent(TextWriter writer, WriteContext context) {
		// The kind check decides output, not the field's null state. For example, with kind Points
		// and spcPct also set, only spcPts is written.
		if (kind == SpacingKind.Percent) {
			// The newline is written whenever kind matches, even if the matching field is null and
			// no element follows.
			writer.Write("\n");
			if (spcPct != null) {
				spcPct.Write(writer, "spcPct", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
	}

	public void WriteSpacingPoints(TextWriter writer, WriteContext context) {
		if (kind == SpacingKind.Points) {
			writer.Write("\n");
			if (spcPts != null) {
				spcPts.Write(writer, "spcPts", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
	}

	public ParagraphSpacing Copy()
	{
		ParagraphSpacing copy = new ParagraphSpacing();
		// Each field is copied only when present, so a null child stays null in the copy.
		copy.spcPct = spcPct == null ? null : spcPct.Copy();
		copy.spcPts = spcPts == null ? null : spcPts.CopyValue();
		copy.kind = kind;
		return copy;
	}

	public override ElementBase CloneElement () {
		return Copy();
	}
}
}
