// Fields of NonVisualGroupDrawingProps.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class NonVisualGroupDrawingProps
	{
		/// <summary>
		/// groupShapeLocks is typed GroupLocking, whose locks are OnOffConverter values, rather
		/// than GroupShapeLocks.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GroupLocking groupShapeLocks;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extensionList;
	}
}
