// Field half of PercentTimeValue, written from the uses in PercentTimeValue.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class PercentTimeValue
	{
		internal string asu;
		internal bool asv;
	}
}
