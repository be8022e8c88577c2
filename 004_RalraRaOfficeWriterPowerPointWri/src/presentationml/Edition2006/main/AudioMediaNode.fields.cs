// Fields of AudioMediaNode.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class AudioMediaNode
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter isNarration;
		/// <summary>
		/// isNarrationSet, not isNarration, tells whether the attribute was given.
		/// </summary>
		internal bool isNarrationSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.MediaCommand mediaNode;
	}
}
