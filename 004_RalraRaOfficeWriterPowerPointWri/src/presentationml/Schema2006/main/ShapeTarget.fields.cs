// Fields of ShapeTarget.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ShapeTarget
	{
		/// <summary>
		/// shapeId is a string with its has-flag.
		/// </summary>
		internal string shapeId;
		internal bool hasShapeId;
		/// <summary>
		/// background is an UnknownElement, as BldAsOne is in BuildParagraph2.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.UnknownElement background;
		/// <summary>
		/// kind records which of background, graphicElement, oleChartElement, subShape and
		/// textElement applies, one field per member. Until set, it is Background, the enum's first
		/// member.
		/// </summary>
		internal enum TargetKind { Background, GraphicElement, OleChartElement, SubShape, TextElement }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.SubShape subShape;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.PlaceholderRef oleChartElement;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TextElement textElement;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GraphicElement graphicElement;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ShapeTarget.TargetKind kind;
	}
}
