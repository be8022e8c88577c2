// Fields of NormalAutofit.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class NormalAutofit
	{
		/// <summary>
		/// fontScale and lineSpacingReduction are kept as text, each with its own Specified flag.
		/// </summary>
		internal string fontScale;
		internal bool fontScaleSpecified;
		internal string lineSpacingReduction;
		internal bool lineSpacingReductionSpecified;
	}
}
