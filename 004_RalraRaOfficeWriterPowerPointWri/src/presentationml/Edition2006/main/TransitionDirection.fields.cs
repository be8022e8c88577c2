// Fields of TransitionDirection.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class TransitionDirection
	{
		/// <summary>
		/// orientation and direction are strings with Specified flags; SlideTransition2 holds this
		/// type in split.
		/// </summary>
		internal string orientation;
		internal bool orientationSpecified;
		internal string direction;
		internal bool directionSpecified;
	}
}
