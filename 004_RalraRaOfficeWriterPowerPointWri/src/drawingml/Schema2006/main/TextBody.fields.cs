// Fields of TextBody.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class TextBody
	{
		/// <summary>
		/// Returns CloneElement's result cast to TextBody; any other type throws
		/// InvalidCastException.
		/// </summary>
		internal TextBody CopyTextBody() { return (TextBody)CloneElement(); }
	}
}
