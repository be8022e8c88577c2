// Fields of IntValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class IntValue
	{
		/// <summary>
		/// Value reads as 0 when unassigned, so without HasValue an explicit 0 looks the same as an
		/// unset one.
		/// </summary>
		internal int Value;
		internal bool HasValue;
	}
}
