// Field half of SphereCoords, written from the uses in SphereCoords.generated.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class SphereCoords
	{
		internal int Latitude;
		internal bool HasLatitude;
		internal int Longitude;
		internal bool HasLongitude;
		internal int Revolution;
		internal bool HasRevolution;
	}
}
