// Field half of CustomerData, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class CustomerData
	{
		internal CustomerData ᜆ() { return (CustomerData)CloneElement(); }
	}
}
