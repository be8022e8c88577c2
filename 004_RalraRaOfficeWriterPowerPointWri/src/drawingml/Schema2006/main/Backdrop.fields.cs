// Fields of Backdrop.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Backdrop
	{
		/// <summary>
		/// anchor is a Point3D, while norm and up are both Vector3D.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Point3D anchor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Vector3D norm;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Vector3D up;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extLst;
		/// <summary>
		/// Copies through CloneElement and returns the result already typed as Backdrop.
		/// </summary>
		internal Backdrop Clone() { return (Backdrop)CloneElement(); }
	}
}
