// Fields of TemplateListElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class TemplateListElement
	{
		/// <summary>
		/// Templates is a List of TimeTemplate and stays null until assigned.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimeTemplate> Templates;
	}
}
