// Fields of BuildList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BuildList
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BuildOptions DiagramBuildElement;
		/// <summary>
		/// BuildType defaults to Chart, the first member, even when only DiagramBuildElement is
		/// set. DiagramBuildElement is a BuildOptions, and ChartBuildElement is a BuildAttributes.
		/// </summary>
		internal enum BuildKind { Chart, Diagram }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BuildAttributes ChartBuildElement;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BuildList.BuildKind BuildType;
	}
}
