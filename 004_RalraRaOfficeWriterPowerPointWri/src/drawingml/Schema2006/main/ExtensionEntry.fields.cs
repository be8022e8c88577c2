// Fields of ExtensionEntry.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ExtensionEntry
	{
		internal string uriValue;
		internal bool uriSet;
		internal System.Xml.XmlElement childElement;
		/// <summary>
		/// Returns the result of CloneElement cast to ExtensionEntry; if that result is of another
		/// type, the cast throws InvalidCastException.
		/// </summary>
		internal ExtensionEntry Copy() { return (ExtensionEntry)CloneElement(); }
	}
}
