// Field half of HyperlinkProperties, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class HyperlinkProperties
	{
		internal HyperlinkProperties Clone() { return (HyperlinkProperties)CloneElement(); }
	}
}
