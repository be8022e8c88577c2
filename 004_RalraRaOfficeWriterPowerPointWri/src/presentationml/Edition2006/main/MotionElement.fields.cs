// Fields of MotionElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class MotionElement
	{
		/// <summary>
		/// origin, path, pathEditMode and ptsTypes are strings, and each has its own Specified
		/// flag.
		/// </summary>
		internal string origin;
		internal bool originSpecified;
		internal string path;
		internal bool pathSpecified;
		internal string pathEditMode;
		internal bool pathEditModeSpecified;
		/// <summary>
		/// rAng is a signed int, so negative values fit. An unset rAng reads as 0, which only
		/// rAngSpecified separates from an explicit 0.
		/// </summary>
		internal int rAng;
		internal bool rAngSpecified;
		internal string ptsTypes;
		internal bool ptsTypesSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonBehavior cBhvr;
		/// <summary>
		/// by, from, to and rCtr all use the Point type, whose X and Y are strings, so coordinates
		/// stay unparsed here.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Point by;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Point from;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Point to;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Point rCtr;


	}
}
