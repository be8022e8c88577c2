// Field half of SlideReference, written from the uses in SlideReference.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class SlideReference
	{
		internal SlideReference ᜆ() { return (SlideReference)CloneElement(); }
	}
}
