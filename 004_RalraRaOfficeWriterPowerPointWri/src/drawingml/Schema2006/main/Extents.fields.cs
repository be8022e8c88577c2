// Fields of Extents.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Extents
	{
		internal long bhi;
		internal bool bhj;
		internal long bhk;
		internal bool bhl;
	}
}
