// Fields of ModifiableExtensionList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class ModifiableExtensionList
	{
		/// <summary>
		/// mod is a BooleanConverter paired with modSet.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter mod;
		internal bool modSet;
		/// <summary>
		/// extensions is a List that is null until assigned, so code adding entries must create it
		/// first.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Extension> extensions;
	}
}
