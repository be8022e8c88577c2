// Fields of AudioCdTime.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AudioCdTime
	{
		/// <summary>
		/// Track is a byte, so it holds 0 to 255.
		/// </summary>
		internal byte Track;
		internal bool HasTrack;
		internal uint Time;
		internal bool HasTime;
	}
}
