// Fields of SlideReference.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class SlideReference
	{
		/// <summary>
		/// CloneTyped casts CloneElement's result to SlideReference; a result of any other type
		/// throws InvalidCastException.
		/// </summary>
		internal SlideReference CloneTyped() { return (SlideReference)CloneElement(); }
	}
}
