// Fields of SlideId.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class SlideId
	{
		/// <summary>
		/// DeepClone casts CloneElement's result to SlideId; a null result passes through as null.
		/// </summary>
		internal SlideId DeepClone() { return (SlideId)CloneElement(); }
	}
}
