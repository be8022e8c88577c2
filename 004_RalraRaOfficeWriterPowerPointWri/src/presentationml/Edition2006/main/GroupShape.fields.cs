// Fields of GroupShape.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class GroupShape
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.NonVisualGroupShapeProperties nonVisualGroupShapeProperties;
		/// <summary>
		/// groupShapeProperties is ShapeProperties2, unlike ConnectorShape.spPr, which is
		/// ShapeProperties.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeProperties2 groupShapeProperties;
		/// <summary>
		/// shapes and the five other typed lists are ChoiceLists with ElementBase as their second
		/// type argument, the element type of choices.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.PresentationShape, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> shapes;
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> choices;
		/// <summary>
		/// groupShapes holds this class's own type, so groups can nest to any depth the data has.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.GroupShape, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> groupShapes;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.GraphicFrame, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> graphicFrames;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ConnectorShape, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> connectorShapes;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Picture2, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> pictures;
		/// <summary>
		/// contentParts holds SlideMasterReference items.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SlideMasterReference, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> contentParts;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ModifiableExtensionList extensionList;
		/// <summary>
		/// tag is typed object, so nothing here constrains what it holds.
		/// </summary>
		internal object tag;
	}
}
