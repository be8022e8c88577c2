// Fields of BuildGraphic.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BuildGraphic
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ChartBuild chartBuild;
		/// <summary>
		/// An enum field defaults to its first member. A new BuildGraphic therefore reports target
		/// Chart until target is assigned, whatever chartBuild and shapeBuild hold.
		/// </summary>
		internal enum BuildTarget { Chart, Diagram }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeBuild shapeBuild;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BuildGraphic.BuildTarget target;
	}
}
