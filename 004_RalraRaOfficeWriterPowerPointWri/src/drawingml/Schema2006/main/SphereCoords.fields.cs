// Fields of SphereCoords.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class SphereCoords
	{
		/// <summary>
		/// Each int coordinate starts at 0 and sits beside its own Has flag, which starts false.
		/// </summary>
		internal int Latitude;
		internal bool HasLatitude;
		internal int Longitude;
		internal bool HasLongitude;
		internal int Revolution;
		internal bool HasRevolution;
	}
}
