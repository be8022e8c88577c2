// Fields of BuildOptions.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BuildOptions
	{
		internal string bld;
		internal bool hasBld;
		/// <summary>
		/// rev is a BooleanConverter. hasRev and hasBld are separate bool flags that start false.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter rev;
		internal bool hasRev;
	}
}
