// Field half of ChoiceElement, written from the uses in PowerPointParser.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ChoiceElement
	{
		IFillProperties IFillProperties.Duplicate() { return (IFillProperties)CloneElement(); }
	}
}
