// Fields of RelativeOffsetEffect.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class RelativeOffsetEffect
	{
		/// <summary>
		/// Both offsets stay strings, each with a Has flag marking whether it was given.
		/// </summary>
		internal string TxValue;
		internal bool HasTx;
		internal string TyValue;
		internal bool HasTy;
	}
}
