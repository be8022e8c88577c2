// Field half of jy, written from the uses in ShortNames.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class jy
	{
		internal jy fzv() { return (jy)CloneElement(); }
	}
}
