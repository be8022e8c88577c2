// Field half of ExtensionEntry, written from the uses in ExtensionEntry.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ExtensionEntry
	{
		internal string uriValue;
		internal bool uriSet;
		internal bool childElement;
		internal ExtensionEntry Copy() { return (ExtensionEntry)CloneElement(); }
	}
}
