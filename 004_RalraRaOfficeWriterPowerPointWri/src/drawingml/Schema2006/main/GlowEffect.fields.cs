// Fields of GlowEffect.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GlowEffect
	{
		/// <summary>
		/// tradval is a long defaulting to 0, and tradpresent records whether it was actually set.
		/// </summary>
		internal long tradval;
		internal bool tradpresent;
	}
}
