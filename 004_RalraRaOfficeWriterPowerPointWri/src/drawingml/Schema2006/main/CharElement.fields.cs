// Fields of CharElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class CharElement
	{
		internal string charField;
		/// <summary>
		/// This flag for charField is kept separately and starts false.
		/// </summary>
		internal bool char_isSet;
	}
}
