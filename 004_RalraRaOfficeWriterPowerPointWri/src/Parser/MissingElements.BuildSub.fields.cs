// Field half of BuildSub, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class BuildSub
	{
		internal BuildSub Duplicate() { return (BuildSub)CloneElement(); }
	}
}
