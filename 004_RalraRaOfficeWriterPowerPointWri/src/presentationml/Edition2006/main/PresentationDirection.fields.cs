// Field half of PresentationDirection, written from the uses in presentation.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class PresentationDirection
	{
		internal bool directionSpecified;
		internal string direction;
	}
}
