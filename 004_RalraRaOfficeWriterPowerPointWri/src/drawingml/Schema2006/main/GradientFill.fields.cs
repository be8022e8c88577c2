// Fields of GradientFill.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GradientFill
	{
		/// <summary>
		/// flip is kept as text with hasFlip as its presence flag.
		/// </summary>
		internal string flip;
		internal bool hasFlip;
		/// <summary>
		/// rotWithShape is a BooleanConverter, and hasRotWithShape records whether it was given.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter rotWithShape;
		internal bool hasRotWithShape;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PathShade pathShade;
		/// <summary>
		/// shadeKind defaults to Linear, the first member, and chooses between linearShade and
		/// pathShade.
		/// </summary>
		internal enum GradientShadeKind { Linear, Path }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GradientStopList gradientStops;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.LinearShade linearShade;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GradientFill.GradientShadeKind shadeKind;
		/// <summary>
		/// tileRect is typed FillRect, the same type FillToRect holds.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.FillRect tileRect;
	}
}
