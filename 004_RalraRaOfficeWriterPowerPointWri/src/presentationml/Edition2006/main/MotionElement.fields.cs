// Fields of MotionElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class MotionElement
	{
		internal string ail;
		internal bool aim;
		internal string ain;
		internal bool aio;
		internal string aip;
		internal bool aiq;
		internal int air;
		internal bool ais;
		internal string ait;
		internal bool aiu;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonBehavior aiv;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Point aiw;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Point aix;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Point aiy;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Point aiz;


	}
}
