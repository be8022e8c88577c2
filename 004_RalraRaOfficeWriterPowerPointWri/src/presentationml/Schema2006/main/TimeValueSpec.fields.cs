// Fields of TimeValueSpec.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TimeValueSpec
	{
		/// <summary>
		/// iterateType (a string) and backwards (an OnOffConverter) each carry a Specified flag.
		/// </summary>
		internal string iterateType;
		internal bool iterateTypeSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter backwards;
		internal bool backwardsSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.AbsoluteTimeValue absoluteTime;
		/// <summary>
		/// TimeValueKind has two members, Absolute and Percent, named like the absoluteTime and
		/// percentTime fields.
		/// </summary>
		internal enum TimeValueKind { Absolute, Percent }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.PercentTimeValue percentTime;
		/// <summary>
		/// valueKind holds Absolute (value 0) until it is assigned.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TimeValueSpec.TimeValueKind valueKind;
	}
}
