// Fields of ShapeElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ShapeElement
	{
		/// <summary>
		/// useBgFill is the only attribute, an on/off pair.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter useBgFill;
		internal bool useBgFillSpecified;
		/// <summary>
		/// Non-visual properties, shape properties, style, text body and extension list. ShapeTree
		/// builds this type for each sp child and lists it in Shapes.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.NonVisualShapeProperties nvSpPr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeProperties spPr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeStyle style;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextBody txBody;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.BuildOptions extLst;
	}
}
