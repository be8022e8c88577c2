// Fields of SlideTransition.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class SlideTransition
	{
		/// <summary>
		/// Unlike SlideTransition2, which Slide2 holds, this type keeps transition, filter and
		/// prLst as strings with Specified flags, plus a CommonBehavior in cBhvr and a ValueChoice
		/// in progress.
		/// </summary>
		internal string transition;
		internal bool transitionSpecified;
		internal string filter;
		internal bool filterSpecified;
		internal string prLst;
		internal bool prLstSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonBehavior cBhvr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ValueChoice progress;
	}
}
