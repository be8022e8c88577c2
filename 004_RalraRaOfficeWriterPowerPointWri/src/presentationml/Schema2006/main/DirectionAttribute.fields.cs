// Field half of DirectionAttribute, written from the uses in DirectionAttribute.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class DirectionAttribute
	{
		internal string dir;
		internal bool AnimationOrderSpecified;
	}
}
