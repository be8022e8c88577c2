// Fields of TransitionElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TransitionElement
	{
		/// <summary>
		/// transition, filter and prLst are all strings with Specified flags.
		/// </summary>
		internal string transition;
		internal bool transitionSpecified;
		internal string filter;
		internal bool filterSpecified;
		internal string prLst;
		internal bool prLstSpecified;
		/// <summary>
		/// cBhvr is an AnimationBehavior; progress uses the Edition2006 ValueChoice type and has no
		/// flag.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.AnimationBehavior cBhvr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ValueChoice progress;
	}
}
