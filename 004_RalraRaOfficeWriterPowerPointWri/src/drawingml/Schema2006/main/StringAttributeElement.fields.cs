// Fields of StringAttributeElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class StringAttributeElement
	{
		internal string val;
		internal bool valSpecified;
		/// <summary>
		/// CreateBaseElement returns CloneElement's result cast to ColorTransformChoice and is
		/// reachable only through that interface.
		/// </summary>
		ColorTransformChoice ColorTransformChoice.CreateBaseElement() { return (ColorTransformChoice)CloneElement(); }
	}
}
