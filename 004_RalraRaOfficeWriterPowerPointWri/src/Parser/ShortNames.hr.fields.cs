// Field half of hr, written from the uses in ShortNames.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class hr
	{
		internal hr fyt() { return (hr)CloneElement(); }
	}
}
