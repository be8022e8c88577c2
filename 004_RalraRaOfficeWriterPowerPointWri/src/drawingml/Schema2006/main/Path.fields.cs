// Fields of Path.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Path
	{
		/// <summary>
		/// Returns a new copy from CloneElement; nothing is written into a target.
		/// </summary>
		internal Path CopyTo() { return (Path)CloneElement(); }
		internal object tag;
	}
}
