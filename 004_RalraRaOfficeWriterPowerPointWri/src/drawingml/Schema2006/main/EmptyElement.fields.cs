// Field half of EmptyElement, written from the uses in EmptyElement.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class EmptyElement
	{
		ColorTransformChoice ColorTransformChoice.CreateBaseElement() { return (ColorTransformChoice)CloneElement(); }
	}
}
