// Fields of TextListStyle.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class TextListStyle
	{
		/// <summary>
		/// DefaultParagraphProps plus nine numbered level slots, Level1Props to Level9Props, all
		/// share ParagraphProperties; no array holds them, so code that picks a level by number has
		/// to map it to a field, for example level 3 to Level3Props.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ParagraphProperties DefaultParagraphProps;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ParagraphProperties Level1Props;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ParagraphProperties Level2Props;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ParagraphProperties Level3Props;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ParagraphProperties Level4Props;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ParagraphProperties Level5Props;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ParagraphProperties Level6Props;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ParagraphProperties Level7Props;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ParagraphProperties Level8Props;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ParagraphProperties Level9Props;
		/// <summary>
		/// ExtensionListProps is an ExtensionList2, not paragraph properties.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 ExtensionListProps;
		/// <summary>
		/// CloneList returns CloneElement's result cast to TextListStyle, throwing
		/// InvalidCastException if another type is returned.
		/// </summary>
		internal TextListStyle CloneList() { return (TextListStyle)CloneElement(); }
	}
}
