// Fields of TextLanguageSettings.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class TextLanguageSettings
	{
		/// <summary>
		/// invalidStartChars, invalidEndChars and language are all strings, each paired with a has
		/// flag. PresentationProperties holds one of these in kinsoku.
		/// </summary>
		internal string invalidStartChars;
		internal bool hasInvalidStartChars;
		internal string invalidEndChars;
		internal bool hasInvalidEndChars;
		internal string language;
		internal bool hasLanguage;
	}
}
