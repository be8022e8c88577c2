// Field half of ᝍ, written from the uses in ShortNames.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ᝍ
	{
		internal ᝍ fpl() { return (ᝍ)CloneElement(); }
	}
}
