// Fields of DirectionAttribute.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class DirectionAttribute
	{
		internal string dirField;
		/// <summary>
		/// Tracks whether dirField was given, separately from its string value.
		/// </summary>
		internal bool dirFieldSpecified;
	}
}
