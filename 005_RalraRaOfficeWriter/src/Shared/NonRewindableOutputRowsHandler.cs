/*
 * Counts output rows once and keeps a serialized copy of each accepted row in an in-memory stream,
 * so OutputRows replays that copy instead of reading the source again. CountRows must run first,
 * because it fills the buffer and sets rowCount, which tells OutputRows how many rows to
 * deserialize.
 */
using System.Collections.Generic;


using System.Text; using System.IO;

namespace RalraRa.OfficeWriter.Shared

{
    internal sealed class NonRewindableOutputRowsHandler<TB, TM, TH> : OutputRowsHandler<TB, TM, TH>
        where TB : class, ISimpleBinding
        where TM : IMarker
        where TH : IHelpOutputRowsHandler<TB, TM>
    {

        private readonly ConsumingNonContiguousMemoryStream consumingMemoryStream;

        private readonly BufferedStream memoryStream;

        private readonly ICountable<TM> markers;



        public NonRewindableOutputRowsHandler(TH helper, ICountable<TM> markers)
            : base(helper)
        {

            consumingMemoryStream = new ConsumingNonContiguousMemoryStream();

            memoryStream = new BufferedStream(consumingMemoryStream);

            this.markers = markers;

        }

        public override IEnumerable<MarkerData[]> OutputRows
        {

            get
            {

                // Pushes rows still held in the write buffer down to the underlying stream;
                // otherwise the reader would find fewer rows than rowCount.
                memoryStream.Flush();

                BufferedStream memoryStreamReader = new BufferedStream(consumingMemoryStream);
                for (int i = 0; i < this.rowCount; i++)
                {
                    MarkerData[] row = ValueTypeSerialization.DeserializeRow(memoryStreamReader);
                    yield return row;
                }
                memoryStreamReader.Flush();

            }

        }

        public override void CountRows()
        {
            foreach (MarkerData[] tuple in this.CreateOutputRows(markers))
            {

                // A false answer stops counting before the row is stored, so rowCount matches the
                // number of rows written.
                if (!this.helper.RowCountHandler(tuple, true))
                {
                    break;
                }

                ValueTypeSerialization.SerializeRow(this.memoryStream, tuple);



                rowCount++;

            }

            // The final call with null follows both a full run and an early stop.
            this.helper.RowCountHandler(null, true);
        }

        /// <summary>
        /// Nothing needs rewinding, because the rows come back from the buffer.
        /// </summary>
        public override void RewindBindings()
        {

        }
    }

}
