// Fields of PresentationShape.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class PresentationShape
	{
		/// <summary>
		/// useBackgroundFill is a BooleanConverter paired with hasUseBackgroundFill.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter useBackgroundFill;
		internal bool hasUseBackgroundFill;
		/// <summary>
		/// nonVisualShapeProps is the presentationml NonVisualShapeProperties, and shapeProperties,
		/// shapeStyle and textBody come from drawingml. All four are null until assigned.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.NonVisualShapeProperties nonVisualShapeProps;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeProperties shapeProperties;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeStyle shapeStyle;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextBody textBody;
		/// <summary>
		/// extensionList is a ModifiableExtensionList, the same type used by Picture2,
		/// PlaceholderShape and Slide2.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ModifiableExtensionList extensionList;
	}
}
