// Field half of CutTransition, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class CutTransition
	{
		internal CutTransition foy() { return (CutTransition)CloneElement(); }
	}
}
