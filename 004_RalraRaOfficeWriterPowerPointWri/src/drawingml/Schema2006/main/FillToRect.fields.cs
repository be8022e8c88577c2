// Fields of FillToRect.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class FillToRect
	{
		/// <summary>
		/// The single FillRect child; it is null until assigned, like any reference field.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.FillRect fillRect;
	}
}
