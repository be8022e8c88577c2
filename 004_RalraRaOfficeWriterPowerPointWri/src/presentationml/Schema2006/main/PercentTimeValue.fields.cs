// Fields of PercentTimeValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class PercentTimeValue
	{
		/// <summary>
		/// The value stays a raw string; valueSpecified flags whether it was given.
		/// </summary>
		internal string value;
		internal bool valueSpecified;
	}
}
