// Fields of IntegerAttribute.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class IntegerAttribute
	{
		internal int IntegerValue;
		internal bool IntegerSet;
		/// <summary>
		/// An explicit implementation of ColorTransformChoice.CreateBaseElement that returns
		/// CloneElement's result cast to ColorTransformChoice.
		/// </summary>
		ColorTransformChoice ColorTransformChoice.CreateBaseElement() { return (ColorTransformChoice)CloneElement(); }
	}
}
