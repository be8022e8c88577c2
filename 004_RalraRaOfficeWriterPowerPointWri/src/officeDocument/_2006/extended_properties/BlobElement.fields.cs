// Field half of BlobElement, written from the uses in CT_Markup.g.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.extended_properties
{
	partial class BlobElement
	{
		internal string blob;
	}
}
