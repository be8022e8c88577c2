// Fields of ShapeBuild.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class ShapeBuild
	{
		/// <summary>
		/// shapeId is a string with its own Specified flag.
		/// </summary>
		internal string shapeId;
		internal bool shapeIdSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SkippedElement background;
		/// <summary>
		/// ElementKind members take the values 0 to 4 in declared order, so Background is 0 and
		/// Text is 4. Reordering them changes any stored numeric value.
		/// </summary>
		internal enum ElementKind { Background, Graphic, OleChart, SubShape, Text }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SubShapeElement subShape;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.OleChartElement oleChart;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TextElement text;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BuildGraphic graphic;
		/// <summary>
		/// Unassigned, kind reads as Background because it is the enum's 0 value. Each of
		/// background, subShape, oleChart, text and graphic has a matching member.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ShapeBuild.ElementKind kind;
	}
}
