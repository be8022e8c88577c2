// Fields of FillStubB.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class FillStubB
	{
		/// <summary>
		/// The interface's copy is this element's deep copy from CloneElement, cast back.
		/// </summary>
		ICloneableElement ICloneableElement.Clone() { return (ICloneableElement)CloneElement(); }
	}
}
