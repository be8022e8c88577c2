// Fields of ValueChoice.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class ValueChoice
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.BoolValue BoolVal;
		/// <summary>
		/// The enum is named ValueKind2 while the field that holds it is named ValueKind. Bool is 0
		/// and String is 4.
		/// </summary>
		internal enum ValueKind2 { Bool, Color, Float, Int, String }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.IntValue IntVal;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.FloatValue FloatVal;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ValueElement StringVal;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2 ColorVal;
		/// <summary>
		/// Unassigned, ValueKind reads as Bool. StringVal is a ValueElement whose Value is a
		/// string, and ColorVal is a drawingml ColorChoice2.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ValueChoice.ValueKind2 ValueKind;
	}
}
