// Fields of SlideList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class SlideList
	{
		/// <summary>
		/// slides is a List of RelationReference and stays null until assigned.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.RelationReference> slides;
	}
}
