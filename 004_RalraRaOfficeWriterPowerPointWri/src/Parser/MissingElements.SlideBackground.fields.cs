// Field half of SlideBackground, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class SlideBackground
	{
		internal SlideBackground CloneBackground() { return (SlideBackground)CloneElement(); }
	}
}
