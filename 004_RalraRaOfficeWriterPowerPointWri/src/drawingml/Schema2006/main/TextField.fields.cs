// Fields of TextField.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class TextField
	{
		/// <summary>
		/// fieldId and fieldType are strings with Specified flags that start false.
		/// </summary>
		internal string fieldId;
		internal bool fieldIdSpecified;
		internal string fieldType;
		internal bool fieldTypeSpecified;
		/// <summary>
		/// Unlike TextRun, a field carries paragraph properties as well as run properties and text;
		/// the text string starts null.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ParagraphProperties paragraphProperties;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextCharacterProperties runProperties;
		internal string text;
	}
}
