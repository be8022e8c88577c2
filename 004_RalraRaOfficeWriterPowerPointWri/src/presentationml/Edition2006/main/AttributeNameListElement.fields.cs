// Field half of AttributeNameListElement, written from the uses in AttributeNameListElement.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class AttributeNameListElement
	{
		internal System.Collections.Generic.List<string> Values;
	}
}
