// Field half of TemplateList, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TemplateList
	{
		internal TemplateList fql() { return (TemplateList)CloneElement(); }
	}
}
