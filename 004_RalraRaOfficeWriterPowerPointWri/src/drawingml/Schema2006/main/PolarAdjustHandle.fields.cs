// Fields of PolarAdjustHandle.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class PolarAdjustHandle
	{
		/// <summary>
		/// Radius and angle limits come as six string and has-flag pairs; position reuses Point,
		/// whose coordinates are flagged strings as well.
		/// </summary>
		internal string gdRefRValue;
		internal bool hasGdRefR;
		internal string minRValue;
		internal bool hasMinR;
		internal string maxRValue;
		internal bool hasMaxR;
		internal string gdRefAngle;
		internal bool hasGdRefAngle;
		internal string minAngle;
		internal bool hasMinAngle;
		internal string maxAngle;
		internal bool hasMaxAngle;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Point position;
	}
}
