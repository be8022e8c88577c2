// Fields of Scene3D.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Scene3D
	{
		/// <summary>
		/// Holds the same four field types as Scene3DProperties (light rig, backdrop, extension
		/// list, camera), each a single reference that is null until set.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.LightRig lightRig;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Backdrop backdrop;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extensionList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.CameraInfo camera;
	}
}
