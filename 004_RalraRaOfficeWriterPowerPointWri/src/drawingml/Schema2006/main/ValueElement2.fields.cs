// Field half of ValueElement2, written from the uses in ValueElement2.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ValueElement2
	{
		internal string valueText;
		internal bool valueSpecified;
		internal ValueElement2 CreateCopy() { return (ValueElement2)CloneElement(); }
		ColorTransformChoice ColorTransformChoice.CreateBaseElement() { return (ColorTransformChoice)CloneElement(); }
	}
}
