// Fields of GenericDrawingElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GenericDrawingElement
	{
		/// <summary>
		/// An explicit interface implementation, callable only through a ColorTransformItem
		/// reference; it returns CloneElement's result cast to that interface.
		/// </summary>
		ColorTransformItem ColorTransformItem.Clone() { return (ColorTransformItem)CloneElement(); }
	}
}
