// Fields of SubShape.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class SubShape
	{
		internal string shapeId;
		/// <summary>
		/// Companion flag of shapeId, using the has-prefix naming.
		/// </summary>
		internal bool hasShapeId;
	}
}
