// Fields of CustomGeometry.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class CustomGeometry
	{
		/// <summary>
		/// adjustValues and guideList share the GuideList type, so code must go by field and not by
		/// type to tell them apart. connections is a ConnectionList, whose DeepCopy returns a cast
		/// clone. All six fields start null.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GuideList adjustValues;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GuideList guideList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AdjustHandleList adjustHandles;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ConnectionList connections;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextRect textRect;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PathList paths;
	}
}
