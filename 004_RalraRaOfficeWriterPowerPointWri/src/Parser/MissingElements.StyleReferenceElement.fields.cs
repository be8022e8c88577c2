// Field half of StyleReferenceElement, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class StyleReferenceElement
	{
		internal StyleReferenceElement fyw() { return (StyleReferenceElement)CloneElement(); }
	}
}
