/*
 * Holds three integer codes, 1 to 3, naming kinds of block.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
	class BlockMarker_BlockType
	{
		public const int ALL_INCLUSIVE = 2;
		public const int ENDS_IN_THE_MIDDLE = 3;
		public const int FULLY_ENCLOSED = 1;
	}
}
