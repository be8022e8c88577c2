// Fields of ValueElement2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ValueElement2
	{
		/// <summary>
		/// valueText holds text beside valueSpecified, starting null and false.
		/// </summary>
		internal string valueText;
		internal bool valueSpecified;
		/// <summary>
		/// CreateCopy and the explicit CreateBaseElement both return CloneElement's result, cast to
		/// different types.
		/// </summary>
		internal ValueElement2 CreateCopy() { return (ValueElement2)CloneElement(); }
		ColorTransformChoice ColorTransformChoice.CreateBaseElement() { return (ColorTransformChoice)CloneElement(); }
	}
}
