// Fields of ShowDirection.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ShowDirection
	{
		internal string direction;
		/// <summary>
		/// Companion flag of direction, in the Name/NameSpecified pairing these classes use.
		/// </summary>
		internal bool directionSpecified;
	}
}
