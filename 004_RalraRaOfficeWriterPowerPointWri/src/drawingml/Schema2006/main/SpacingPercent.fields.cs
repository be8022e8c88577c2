// Fields of SpacingPercent.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class SpacingPercent
	{
		/// <summary>
		/// The value is stored as text, not a number; it starts null, with hasValue false.
		/// </summary>
		internal string val;
		internal bool hasValue;
	}
}
