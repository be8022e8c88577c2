// Field half of ZoomTransition, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ZoomTransition
	{
		internal ZoomTransition fot() { return (ZoomTransition)CloneElement(); }
	}
}
