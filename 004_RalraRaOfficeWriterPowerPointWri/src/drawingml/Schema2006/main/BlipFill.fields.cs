// Fields of BlipFill.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BlipFill
	{
		/// <summary>
		/// Holds a Blip, while BlipFillProperties holds a BlipReference.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Blip blip;
	}
}
