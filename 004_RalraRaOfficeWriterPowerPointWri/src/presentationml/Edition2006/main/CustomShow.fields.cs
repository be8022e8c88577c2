// Fields of CustomShow.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class CustomShow
	{
		internal string showName;
		internal bool showNameSpecified;
		internal uint showId;
		/// <summary>
		/// showId has a flag because 0 is a valid uint id.
		/// </summary>
		internal bool showIdSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SlideList slideList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ExtensionList extensionList;
		/// <summary>
		/// Casts CloneElement's result. The explicit cast throws InvalidCastException on another
		/// type and passes null through.
		/// </summary>
		internal CustomShow CreateCopy() { return (CustomShow)CloneElement(); }
	}
}
