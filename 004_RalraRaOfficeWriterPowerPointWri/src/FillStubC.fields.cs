// Fields of FillStubC.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class FillStubC
	{
		/// <summary>
		/// Duplicate returns the element's own deep copy from CloneElement, cast back.
		/// </summary>
		IFillProperties IFillProperties.Duplicate() { return (IFillProperties)CloneElement(); }
	}
}
