// Fields of PercentTimeValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class PercentTimeValue
	{
		/// <summary>
		/// val is kept as a string, not a number, and valSpecified pairs with it.
		/// </summary>
		internal string val;
		internal bool valSpecified;
	}
}
