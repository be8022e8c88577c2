// Fields of GenericEffect.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GenericEffect
	{
		/// <summary>
		/// HasReference records whether Reference was given, apart from the string's own content.
		/// </summary>
		internal string Reference;
		internal bool HasReference;
	}
}
