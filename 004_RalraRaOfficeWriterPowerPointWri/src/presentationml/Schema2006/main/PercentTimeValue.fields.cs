// Field half of PercentTimeValue, written from the uses in PercentTimeValue.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class PercentTimeValue
	{
		internal string value;
		internal bool valueSpecified;
	}
}
