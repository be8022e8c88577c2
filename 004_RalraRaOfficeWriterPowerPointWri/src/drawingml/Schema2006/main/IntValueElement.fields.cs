// Fields of IntValueElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class IntValueElement
	{
		/// <summary>
		/// val defaults to 0, so valSpecified records whether a value was given.
		/// </summary>
		internal int val;
		internal bool valSpecified;
	}
}
