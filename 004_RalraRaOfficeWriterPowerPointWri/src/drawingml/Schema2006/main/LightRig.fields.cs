// Fields of LightRig.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class LightRig
	{
		/// <summary>
		/// Rig and Direction are text with Has flags, and Rotation is a SphereCoords child that is
		/// null until set.
		/// </summary>
		internal string Rig;
		internal bool HasRig;
		internal string Direction;
		internal bool HasDirection;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SphereCoords Rotation;
		/// <summary>
		/// Returns CloneElement's result cast to LightRig.
		/// </summary>
		internal LightRig Clone() { return (LightRig)CloneElement(); }
	}
}
