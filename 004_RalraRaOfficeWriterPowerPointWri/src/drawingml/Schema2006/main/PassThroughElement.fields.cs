// Fields of PassThroughElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class PassThroughElement
	{
		/// <summary>
		/// Explicit interface member, callable only through a ColorTransformChoice reference;
		/// SchemeColor holds this type in inverse.
		/// </summary>
		ColorTransformChoice ColorTransformChoice.CreateBaseElement() { return (ColorTransformChoice)CloneElement(); }
	}
}
