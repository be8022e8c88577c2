// Fields of DirectionAttribute.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class DirectionAttribute
	{
		/// <summary>
		/// The direction is kept as an unparsed string.
		/// </summary>
		internal string dir;
		internal bool AnimationOrderSpecified;
	}
}
