// Fields of UriExtension.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class UriExtension
	{
		internal string yw;
		internal bool yx;
		internal System.Xml.XmlElement yy;
		internal UriExtension DeepCopy() { return (UriExtension)CloneElement(); }
		internal UriExtension CloneTyped() { return (UriExtension)CloneElement(); }
	}
}
