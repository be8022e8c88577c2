// Fields of Slide2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class Slide2
	{
		/// <summary>
		/// showMasterSp, showMasterPhAnim and show are BooleanConverter values, and each has a
		/// Specified flag.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter showMasterSp;
		internal bool showMasterSpSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter showMasterPhAnim;
		internal bool showMasterPhAnimSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter show;
		internal bool showSpecified;
		/// <summary>
		/// commonSlideData, colorMapOverride, transition and timing are null until assigned, and
		/// colorMapOverride is the only drawingml type among them.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonSlideData commonSlideData;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorMapOverride colorMapOverride;
		/// <summary>
		/// transition is a SlideTransition2, not a SlideTransition, so its kinds come from
		/// SlideTransition2.TransitionKind.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SlideTransition2 transition;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SlideTiming timing;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ModifiableExtensionList extensionList;
	}
}
