// Fields of SetZoom.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class SetZoom
	{
		/// <summary>
		/// zoomContents is an on/off pair.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter zoomContents;
		internal bool hasZoomContents;
		/// <summary>
		/// The shared AnimationBehavior, as in SetCommand and SetTarget.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.AnimationBehavior behavior;
		/// <summary>
		/// by, from and to are Point child elements, not attributes, so they carry no has-flags.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Point byElement;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Point fromElement;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Point toElement;
	}
}
