// Field half of RelativeOffsetEffect, written from the uses in RelativeOffsetEffect.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class RelativeOffsetEffect
	{
		internal string TxValue;
		internal bool HasTx;
		internal string TyValue;
		internal bool HasTy;
	}
}
