// Field half of AnimationMotionElement, written from the uses in AnimationMotionElement.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class AnimationMotionElement
	{
		internal string origin;
		internal bool originSpecified;
		internal string path;
		internal bool pathSpecified;
		internal string pathEditMode;
		internal bool pathEditModeSpecified;
		internal int rAng;
		internal bool rAngSpecified;
		internal string ptsTypes;
		internal bool ptsTypesSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.AnimationBehavior cBhvr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ValueNode by;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ValueNode from;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ValueNode to;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ValueNode rCtr;
	}
}
