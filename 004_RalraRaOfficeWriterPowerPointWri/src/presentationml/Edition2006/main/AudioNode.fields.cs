// Fields of AudioNode.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class AudioNode
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter loop;
		/// <summary>
		/// loopSpecified, not loop, tells whether the loop attribute was given.
		/// </summary>
		internal bool loopSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmbedReference sound;
	}
}
