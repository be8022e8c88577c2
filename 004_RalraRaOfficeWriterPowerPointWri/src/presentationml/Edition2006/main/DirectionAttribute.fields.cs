// Field half of DirectionAttribute, written from the uses in DirectionAttribute.presentationml.2006.main.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class DirectionAttribute
	{
		internal string dirField;
		internal bool dirFieldSpecified;
	}
}
