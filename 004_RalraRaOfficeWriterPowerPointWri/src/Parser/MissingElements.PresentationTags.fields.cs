// Field half of PresentationTags, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class PresentationTags
	{
		internal PresentationTags fnq() { return (PresentationTags)CloneElement(); }
		internal PresentationTags CloneTags() { return (PresentationTags)CloneElement(); }
		internal PresentationTags CreateCopy() { return (PresentationTags)CloneElement(); }
	}
}
