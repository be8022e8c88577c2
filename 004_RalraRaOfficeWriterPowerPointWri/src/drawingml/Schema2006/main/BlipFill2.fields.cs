// Fields of BlipFill2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BlipFill2
	{
		/// <summary>
		/// An explicit member, callable only through IBlipFill, that clones via CloneElement.
		/// </summary>
		IBlipFill IBlipFill.Duplicate() { return (IBlipFill)CloneElement(); }
	}
}
