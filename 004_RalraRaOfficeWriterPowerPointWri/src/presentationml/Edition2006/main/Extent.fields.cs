// Fields of Extent.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class Extent
	{
		/// <summary>
		/// cx and cy are int with their own flags, so 0 and an absent value differ.
		/// </summary>
		internal int cx;
		internal bool cxSpecified;
		internal int cy;
		internal bool cySpecified;
		internal string type;
		internal bool typeSpecified;
	}
}
