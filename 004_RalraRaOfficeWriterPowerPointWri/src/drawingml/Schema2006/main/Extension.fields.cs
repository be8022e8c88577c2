// Fields of Extension.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Extension
	{
		/// <summary>
		/// Uri is plain text, and UriSet is its companion flag recording whether a Uri was given;
		/// both are separate from the raw XmlElement list below.
		/// </summary>
		internal string Uri;
		internal bool UriSet;
		internal System.Collections.Generic.List<System.Xml.XmlElement> Elements;
		/// <summary>
		/// Returns the result of CloneElement cast to Extension; if that result is of another type,
		/// the cast throws InvalidCastException.
		/// </summary>
		internal Extension CloneExtension() { return (Extension)CloneElement(); }
	}
}
