// Fields of BuildList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class BuildList
	{
		/// <summary>
		/// paragraphBuilds holds BuildParagraph2 and graphicBuilds holds BuildParagraph, so the
		/// field names don't follow the element types. diagramBuilds holds BuildGraphic and
		/// oleChartBuilds holds BuildOleChart.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.BuildParagraph2, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> paragraphBuilds;
		/// <summary>
		/// children is a plain List of ElementBase, the second type argument of every ChoiceList
		/// field here.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> children;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.BuildGraphic, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> diagramBuilds;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.BuildOleChart, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> oleChartBuilds;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.BuildParagraph, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> graphicBuilds;
		/// <summary>
		/// extraData is typed object, with no constraint on its content.
		/// </summary>
		internal object extraData;
	}
}
