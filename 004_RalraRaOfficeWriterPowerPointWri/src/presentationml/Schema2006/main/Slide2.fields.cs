// Fields of Slide2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class Slide2
	{
		/// <summary>
		/// showMasterShapes, showMasterPlaceholderAnimations and show are OnOffConverter values,
		/// each followed by its own Specified flag.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter showMasterShapes;
		internal bool showMasterShapesSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter showMasterPlaceholderAnimations;
		internal bool showMasterPlaceholderAnimationsSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter show;
		internal bool showSpecified;
		/// <summary>
		/// The child elements from here on are references with no companion flags; colorMapOverride
		/// uses a drawingml type, not a presentationml one.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.CommonSlideData commonSlideData;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorMapOverride colorMapOverride;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.SlideTransition transition;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.SlideTiming timing;
		/// <summary>
		/// Declared as BuildOptions, the same type used for the extensionList fields of SlideTiming
		/// and SlideTransition.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.BuildOptions extensionList;
	}
}
