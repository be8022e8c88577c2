// Fields of ParagraphSpacing.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ParagraphSpacing
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SpacingPercent spcPct;
		internal enum SpacingKind { Percent, Points }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IntValueElement2 spcPts;
		/// <summary>
		/// Says which of spcPct or spcPts applies; an enum field starts at its first member, so
		/// kind reads Percent until assigned.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ParagraphSpacing.SpacingKind kind;
		internal ParagraphSpacing Clone() { return (ParagraphSpacing)CloneElement(); }
	}
}
