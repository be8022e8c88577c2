// Fields of AutoNumberBullet.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AutoNumberBullet
	{
		internal string bulletType;
		internal bool hasBulletType;
		/// <summary>
		/// startAt needs hasStartAt because an unset int field also reads as 0.
		/// </summary>
		internal int startAt;
		internal bool hasStartAt;
	}
}
