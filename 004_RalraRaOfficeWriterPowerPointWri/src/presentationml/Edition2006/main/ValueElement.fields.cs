// Fields of ValueElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class ValueElement
	{
		/// <summary>
		/// Value is a string paired with HasValue; ValueChoice holds this type in StringVal.
		/// </summary>
		internal string Value;
		internal bool HasValue;
	}
}
