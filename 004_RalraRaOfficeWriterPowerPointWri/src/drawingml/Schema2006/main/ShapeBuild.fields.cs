// Fields of ShapeBuild.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ShapeBuild
	{
		/// <summary>
		/// id and bldStep are strings, each flagged by its own has-field.
		/// </summary>
		internal string id;
		internal bool hasId;
		internal string bldStep;
		internal bool hasBldStep;
	}
}
