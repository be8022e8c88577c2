// Field half of Vector3D, written from the uses in Vector3D.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Vector3D
	{
		internal string dx;
		internal bool dxSpecified;
		internal string dy;
		internal bool dySpecified;
		internal string dz;
		internal bool dzSpecified;
	}
}
