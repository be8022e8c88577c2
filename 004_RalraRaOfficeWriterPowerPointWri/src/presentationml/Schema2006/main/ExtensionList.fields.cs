// Field half of ExtensionList, written from the uses in ExtensionList.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ExtensionList
	{
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.UriExtension> extensions;
	}
}
