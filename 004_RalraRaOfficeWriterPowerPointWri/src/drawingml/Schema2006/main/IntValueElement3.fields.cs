// Fields of IntValueElement3.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class IntValueElement3
	{
		internal int val;
		internal bool valSpecified;
		/// <summary>
		/// An explicit interface implementation, reachable only through ColorTransformChoice; it
		/// returns CloneElement's result cast to that interface.
		/// </summary>
		ColorTransformChoice ColorTransformChoice.CreateBaseElement() { return (ColorTransformChoice)CloneElement(); }
	}
}
