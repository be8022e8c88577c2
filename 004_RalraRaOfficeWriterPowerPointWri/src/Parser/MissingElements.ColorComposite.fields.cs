// Field half of ColorComposite, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorComposite
	{
		internal ColorComposite fwi() { return (ColorComposite)CloneElement(); }
		internal ColorComposite Clone() { return (ColorComposite)CloneElement(); }
		internal ColorComposite Copy() { return (ColorComposite)CloneElement(); }
	}
}
