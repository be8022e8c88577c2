// Fields of NonVisualPictureProps.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class NonVisualPictureProps
	{
		/// <summary>
		/// preferRelativeResize is an OnOffConverter with its presence flag. pictureLocks is a
		/// ShapeLocks3, and it and extensionList are null until set.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter preferRelativeResize;
		internal bool hasPreferRelativeResize;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeLocks3 pictureLocks;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extensionList;
	}
}
