// Fields of HslAdjustment.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class HslAdjustment
	{
		/// <summary>
		/// hue is an int while sat and lum are text; each one has its own Set flag.
		/// </summary>
		internal int hue;
		internal bool hueSet;
		internal string sat;
		internal bool satSet;
		internal string lum;
		internal bool lumSet;
	}
}
