// Fields of SubShapeElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class SubShapeElement
	{
		/// <summary>
		/// Uses the same shapeId string and flag names as ShapeBuild.
		/// </summary>
		internal string shapeId;
		internal bool shapeIdSpecified;
	}
}
