// Fields of Point3D.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Point3D
	{
		/// <summary>
		/// x, y and z are strings, each paired with a Specified flag that marks presence.
		/// </summary>
		internal string x;
		internal bool xSpecified;
		internal string y;
		internal bool ySpecified;
		internal string z;
		internal bool zSpecified;
	}
}
