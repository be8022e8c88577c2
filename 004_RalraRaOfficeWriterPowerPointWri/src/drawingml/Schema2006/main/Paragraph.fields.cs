// Fields of Paragraph.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Paragraph
	{
		/// <summary>
		/// Same type that RunProperties.characterProperties holds, so a run's character settings
		/// and the end-of-paragraph settings can be handled alike.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ParagraphProperties paragraphProperties;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextCharacterProperties endParagraphProperties;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextRun, IDeepCopy> regularRuns;
		/// <summary>
		/// Plain list of IDeepCopy items, the element type that the three ChoiceList fields also
		/// use as their second type argument; RunProperties implements IDeepCopy, so it fits here.
		/// </summary>
		internal System.Collections.Generic.List<IDeepCopy> textRuns;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.RunProperties, IDeepCopy> lineBreaks;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextField, IDeepCopy> textFields;
		/// <summary>
		/// Returns CloneElement's result cast to Paragraph; the cast throws if another type comes
		/// back.
		/// </summary>
		internal Paragraph CloneParagraph() { return (Paragraph)CloneElement(); }
	}
}
