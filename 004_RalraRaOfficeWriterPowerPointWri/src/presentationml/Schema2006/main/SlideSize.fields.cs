// Field half of SlideSize, written from the uses in presentationml2006main.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class SlideSize
	{
		internal int width;
		internal bool hasWidth;
		internal int height;
		internal bool hasHeight;
		internal string sizeType;
		internal bool hasSizeType;
	}
}
