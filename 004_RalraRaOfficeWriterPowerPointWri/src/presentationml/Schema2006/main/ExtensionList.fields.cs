// Fields of ExtensionList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ExtensionList
	{
		/// <summary>
		/// UriExtension entries in list order; BuildOptions keeps the same type in its Extensions
		/// list.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.UriExtension> extensions;
	}
}
