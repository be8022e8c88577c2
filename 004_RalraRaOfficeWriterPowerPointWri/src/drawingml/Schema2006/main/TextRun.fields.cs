// Fields of TextRun.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class TextRun
	{
		/// <summary>
		/// A run holds its character properties and a text string, both null until set.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextCharacterProperties runProperties;
		internal string text;
	}
}
