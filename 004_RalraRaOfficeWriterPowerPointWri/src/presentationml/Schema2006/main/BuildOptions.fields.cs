// Fields of BuildOptions.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class BuildOptions
	{
		/// <summary>
		/// Mode is paired with HasMode, which tells whether it was given; Extensions holds
		/// UriExtension entries in list order.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter Mode;
		internal bool HasMode;
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.UriExtension> Extensions;
	}
}
