// Fields of TextElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class TextElement
	{
		/// <summary>
		/// charRange and paragraphRange are both SlideIdRange, so each holds uint Start and End
		/// bounds.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SlideIdRange charRange;
		internal enum RangeKind { CharRange, ParagraphRange }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SlideIdRange paragraphRange;
		/// <summary>
		/// Unassigned, kind reads as CharRange, the enum's 0 value.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TextElement.RangeKind kind;
	}
}
