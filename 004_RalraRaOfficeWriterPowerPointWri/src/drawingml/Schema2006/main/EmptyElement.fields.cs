// Fields of EmptyElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class EmptyElement
	{
		/// <summary>
		/// This matches the ColorModifierSet and EmptyGraphicFrameLocks member. It returns the
		/// clone cast to ColorTransformChoice, reachable only through that type.
		/// </summary>
		ColorTransformChoice ColorTransformChoice.CreateBaseElement() { return (ColorTransformChoice)CloneElement(); }
	}
}
