// Fields of BlobElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.extended_properties
{
	partial class BlobElement
	{
		/// <summary>
		/// The blob content is held as a string, not as a byte array.
		/// </summary>
		internal string blob;
	}
}
