// Field half of StripsTransition, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class StripsTransition
	{
		internal StripsTransition fny() { return (StripsTransition)CloneElement(); }
	}
}
