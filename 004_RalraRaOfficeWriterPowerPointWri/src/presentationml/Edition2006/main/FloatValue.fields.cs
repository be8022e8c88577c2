// Fields of FloatValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class FloatValue
	{
		internal double Value;
		/// <summary>
		/// HasValue separates an assigned 0.0 from a Value never set.
		/// </summary>
		internal bool HasValue;
	}
}
