// Fields of RadiusEffect.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class RadiusEffect
	{
		internal long rad;
		internal bool hasRad;
		/// <summary>
		/// grow is a BooleanConverter rather than bool; hasGrow, like hasRad for the long rad,
		/// marks presence.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter grow;
		internal bool hasGrow;
		internal RadiusEffect CloneRadius() { return (RadiusEffect)CloneElement(); }
	}
}
