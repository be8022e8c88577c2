// Fields of VideoFile.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class VideoFile
	{
		/// <summary>
		/// Link and ContentType are strings with Specified flags starting false.
		/// </summary>
		internal string Link;
		internal bool LinkSpecified;
		internal string ContentType;
		internal bool ContentTypeSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 ExtLst;
		/// <summary>
		/// The inner CloneElement call binds to the class's own method, not this explicit member,
		/// so it does not recurse.
		/// </summary>
		IDeepCopyable2 IDeepCopyable2.CloneElement() { return (IDeepCopyable2)CloneElement(); }
	}
}
