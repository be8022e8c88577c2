// Fields of SlideSize.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class SlideSize
	{
		/// <summary>
		/// width and height are ints; each of them, and sizeType, has a has-prefixed companion
		/// flag.
		/// </summary>
		internal int width;
		internal bool hasWidth;
		internal int height;
		internal bool hasHeight;
		internal string sizeType;
		internal bool hasSizeType;
	}
}
