// Fields of AttributeNameListElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class AttributeNameListElement
	{
		/// <summary>
		/// Holds attribute names as plain strings.
		/// </summary>
		internal System.Collections.Generic.List<string> Values;
	}
}
