// Fields of SlideTransition.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class SlideTransition
	{
		internal string aid;
		internal bool aie;
		internal string aif;
		internal bool aig;
		internal string aih;
		internal bool aii;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonBehavior aij;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ValueChoice aik;
	}
}
