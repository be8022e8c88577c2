// Fields of ThresholdEffect.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ThresholdEffect
	{
		/// <summary>
		/// thresh is kept as text beside hasThresh, which starts false.
		/// </summary>
		internal string thresh;
		internal bool hasThresh;
		/// <summary>
		/// Casts CloneElement's result to ThresholdEffect.
		/// </summary>
		internal ThresholdEffect CloneThreshold() { return (ThresholdEffect)CloneElement(); }
	}
}
