// Fields of Scene3DProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Scene3DProperties
	{
		/// <summary>
		/// camera, lightRig, backdrop and extensionList are single references, null until assigned;
		/// ShapeProperties and ShapeProperties2 both refer to this type through their scene3d
		/// field.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.CameraInfo camera;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.LightRig lightRig;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Backdrop backdrop;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extensionList;
	}
}
