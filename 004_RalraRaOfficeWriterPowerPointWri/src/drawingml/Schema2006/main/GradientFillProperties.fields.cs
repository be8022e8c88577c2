// Fields of GradientFillProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GradientFillProperties
	{
		/// <summary>
		/// flip is text with hasFlip as its flag.
		/// </summary>
		internal string flip;
		internal bool hasFlip;
		/// <summary>
		/// rotateWithShape is an OnOffConverter here, whereas GradientFill uses BooleanConverter
		/// for the same role, so values do not move between the two classes unchanged.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter rotateWithShape;
		internal bool hasRotateWithShape;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GradientStopList gradientStops;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.LinearShade linear;
		/// <summary>
		/// shadeKind defaults to Linear until assigned, and chooses between the linear and path
		/// fields.
		/// </summary>
		internal enum GradientPathKind { Linear, Path }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PathShade path;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GradientFillProperties.GradientPathKind shadeKind;
		/// <summary>
		/// tileRect is a TileRectangle here, not the FillRect used by GradientFill.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TileRectangle tileRect;
	}
}
