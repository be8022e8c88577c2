// Field half of PassThroughElement, written from the uses in Schema_main.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class PassThroughElement
	{
		ColorTransformChoice ColorTransformChoice.CreateBaseElement() { return (ColorTransformChoice)CloneElement(); }
	}
}
