// Fields of CameraInfo.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class CameraInfo
	{
		internal bool hasPreset;
		internal string zoom;
		internal bool hasZoom;
		/// <summary>
		/// fieldOfView is an int and cannot be null, so only hasFieldOfView tells unset apart from
		/// a real 0.
		/// </summary>
		internal int fieldOfView;
		internal bool hasFieldOfView;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SphereCoords rotation;
		internal string preset;
	}
}
