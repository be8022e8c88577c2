// Fields of IdIndexReference.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class IdIndexReference
	{
		/// <summary>
		/// Id and Index are unsigned, so negative values cannot be stored; each has its own
		/// Specified flag.
		/// </summary>
		internal uint Id;
		internal bool IdSpecified;
		internal uint Index;
		internal bool IndexSpecified;
	}
}
