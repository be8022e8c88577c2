// Field half of GlowEffect2, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GlowEffect2
	{
		internal GlowEffect2 Clone() { return (GlowEffect2)CloneElement(); }
		internal GlowEffect2 Copy() { return (GlowEffect2)CloneElement(); }
	}
}
