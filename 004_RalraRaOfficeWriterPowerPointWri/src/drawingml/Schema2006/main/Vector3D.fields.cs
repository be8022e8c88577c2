// Fields of Vector3D.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Vector3D
	{
		/// <summary>
		/// dx, dy and dz are strings, not numbers, each with a Specified flag starting false.
		/// </summary>
		internal string dx;
		internal bool dxSpecified;
		internal string dy;
		internal bool dySpecified;
		internal string dz;
		internal bool dzSpecified;
	}
}
