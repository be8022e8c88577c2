// Fields of AudioCdRange.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AudioCdRange
	{
		/// <summary>
		/// StartTime and EndTime are both AudioCdTime elements, each with its own Track and Time;
		/// Extensions holds an extension list.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AudioCdTime StartTime;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AudioCdTime EndTime;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 Extensions;
	}
}
