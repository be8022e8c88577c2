// Field half of AttributeNameList, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class AttributeNameList
	{
		internal AttributeNameList CloneNameList() { return (AttributeNameList)CloneElement(); }
	}
}
