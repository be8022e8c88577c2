// Fields of PlaceholderRef.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class PlaceholderRef
	{
		/// <summary>
		/// hasTypeName flags typeName, the last field; hasLevel flags the uint level, where 0 alone
		/// cannot mean absent.
		/// </summary>
		internal bool hasTypeName;
		internal uint level;
		internal bool hasLevel;
		internal string typeName;
	}
}
