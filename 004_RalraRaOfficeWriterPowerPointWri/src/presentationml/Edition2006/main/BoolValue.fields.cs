// Fields of BoolValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class BoolValue
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter Value;
		/// <summary>
		/// HasValue tells a Value that was assigned apart from one never set.
		/// </summary>
		internal bool HasValue;
	}
}
