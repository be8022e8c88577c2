// Fields of Picture2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class Picture2
	{
		/// <summary>
		/// nvPicPr and extLst are presentationml types, while blipFill, spPr and style come from
		/// drawingml. extLst is a ModifiableExtensionList, unlike the plain ExtensionList on
		/// OleObject, which holds a Picture2 in pic.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.NonVisualPicture nvPicPr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlipFill2 blipFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeProperties spPr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeStyle style;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ModifiableExtensionList extLst;
	}
}
