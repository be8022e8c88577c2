// Fields of AbsoluteTimeValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class AbsoluteTimeValue
	{
		internal string val;
		/// <summary>
		/// Records whether val was given, separately from its string content.
		/// </summary>
		internal bool valSpecified;
	}
}
