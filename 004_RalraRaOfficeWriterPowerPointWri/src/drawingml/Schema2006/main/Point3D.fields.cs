// Field half of Point3D, written from the uses in Point3D.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Point3D
	{
		internal string x;
		internal bool xSpecified;
		internal string y;
		internal bool ySpecified;
		internal string z;
		internal bool zSpecified;
	}
}
