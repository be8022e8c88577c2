// Fields of ColorModifierSet.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorModifierSet
	{
		/// <summary>
		/// This explicit member of ColorTransformChoice returns CloneElement's result cast to that
		/// type. The cast throws if the clone does not implement it.
		/// </summary>
		ColorTransformChoice ColorTransformChoice.CreateBaseElement() { return (ColorTransformChoice)CloneElement(); }
	}
}
