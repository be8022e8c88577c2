// Fields of TextElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TextElement
	{
		internal enum RangeKind { CharacterRange, ParagraphRange }
		/// <summary>
		/// rangeKind holds CharacterRange (value 0) until it is assigned.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TextElement.RangeKind rangeKind;
		/// <summary>
		/// Both range fields use the Edition2006 SlideIdRange type.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SlideIdRange characterRange;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SlideIdRange paragraphRange;
	}
}
