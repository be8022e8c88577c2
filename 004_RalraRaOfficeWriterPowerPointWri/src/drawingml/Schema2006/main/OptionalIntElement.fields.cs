// Fields of OptionalIntElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class OptionalIntElement
	{
		/// <summary>
		/// val defaults to 0, so valSpecified records whether it was given.
		/// </summary>
		internal int val;
		internal bool valSpecified;
	}
}
