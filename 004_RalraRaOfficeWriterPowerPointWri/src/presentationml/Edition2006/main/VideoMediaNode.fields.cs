// Fields of VideoMediaNode.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class VideoMediaNode
	{
		/// <summary>
		/// fullScreen and fullScreenSet form a value-and-flag pair; the flag tells whether
		/// fullScreen holds a value.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter fullScreen;
		internal bool fullScreenSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.MediaCommand mediaNode;
	}
}
