// Fields of EmptyTextElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class EmptyTextElement
	{
		/// <summary>
		/// Clone returns CloneElement's result cast to EmptyTextElement. A failed cast throws
		/// InvalidCastException.
		/// </summary>
		internal EmptyTextElement Clone() { return (EmptyTextElement)CloneElement(); }
	}
}
