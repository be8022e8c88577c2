using System.Collections.Generic;
using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
	#region Batch Sources

	///<summary>
	///Flushes the writer and reads one batch of values per partition from a buffered
	///view of the output stream.
	///</summary>
    internal sealed class BufferedChunkSource<TItem, TTarget, TIndex> : BatchSourceBase<TItem, TTarget, TIndex> 
        where TItem : class, ItemSource 
        where TTarget : ItemTarget 
        where TIndex : IChunkIndex<TItem, TTarget> 
    {
        public override IEnumerable<BindingValue[]> GetBatches()
        {
            writer.Flush();
            BufferedStream tmpStream = new BufferedStream(stream);
            for (int i = 0; i < batchCount; i++)
            {
                yield return StreamHelper.ReadValues(tmpStream);
            }
            tmpStream.Flush();
        }
    }

	///<summary>
	///Hands out the batches that are already held in memory.
	///</summary>
    internal sealed class RecordSource<TItem, TTarget, TIndex> : BatchSourceBase<TItem, TTarget, TIndex> 
        where TItem : class, ItemSource 
        where TTarget : ItemTarget 
        where TIndex : IChunkIndex<TItem, TTarget> 
    {
        public override IEnumerable<BindingValue[]> GetBatches()
        {
            foreach (BindingValue[] batch in batches)
            {
                yield return batch;
            }
        }
    }
	#endregion
}
