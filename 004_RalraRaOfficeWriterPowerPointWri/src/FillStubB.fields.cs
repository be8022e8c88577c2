// Field half of FillStubB, written from the uses in main.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class FillStubB
	{
		ICloneableElement ICloneableElement.Clone() { return (ICloneableElement)CloneElement(); }
	}
}
