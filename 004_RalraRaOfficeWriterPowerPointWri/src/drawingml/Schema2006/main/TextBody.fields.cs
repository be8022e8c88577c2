// Field half of TextBody, written from the uses in TextBody.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class TextBody
	{
		internal TextBody CopyTextBody() { return (TextBody)CloneElement(); }
	}
}
