// Fields of BiLevelEffect.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BiLevelEffect
	{
		/// <summary>
		/// threshold is stored as text, and hasThreshold records whether it was given.
		/// </summary>
		internal string threshold;
		internal bool hasThreshold;
		internal BiLevelEffect Clone() { return (BiLevelEffect)CloneElement(); }
	}
}
