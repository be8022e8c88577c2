// Fields of UriExtension.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class UriExtension
	{
		internal string uri;
		internal bool uriSpecified;
		/// <summary>
		/// content is kept as a System.Xml.XmlElement and has no companion flag.
		/// </summary>
		internal System.Xml.XmlElement content;
		/// <summary>
		/// DeepCopy and CloneTyped have the same body: both return CloneElement() cast to
		/// UriExtension.
		/// </summary>
		internal UriExtension DeepCopy() { return (UriExtension)CloneElement(); }
		internal UriExtension CloneTyped() { return (UriExtension)CloneElement(); }
	}
}
