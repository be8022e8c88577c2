// Field half of ᝎ, written from the uses in ShortNames.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ᝎ
	{
		internal ᝎ fpm() { return (ᝎ)CloneElement(); }
	}
}
