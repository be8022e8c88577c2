/*
 * Produces output rows straight from the markers without storing them. CountRows walks one
 * enumeration to count the rows, and OutputRows walks another one built in the constructor.
 * Between the two, RewindBindings passes the rewind to the helper so that the second walk starts
 * from the first row.
 */
using System.Collections.Generic;





namespace RalraRa.OfficeWriter.Shared

{
    internal sealed class RewindableOutputRowsHandler<TB, TM, TH> : OutputRowsHandler<TB, TM, TH>
        where TB : class, ISimpleBinding
        where TM : IMarker
        where TH : IHelpOutputRowsHandler<TB, TM>
    {

        private readonly ICountable<TM> markers;

        private readonly IEnumerable<MarkerData[]> outputRowIterator;



        public RewindableOutputRowsHandler(TH helper, ICountable<TM> markers)
            : base(helper)
        {

            this.markers = markers;

            this.outputRowIterator = CreateOutputRows(markers);

        }


        public override IEnumerable<MarkerData[]> OutputRows
        {

            get
            {

                foreach (MarkerData[] us in this.outputRowIterator)
                {

                    yield return us;

                }

            }

        }

        /// <summary>
        /// Counts the rows without keeping them; the caller rewinds the bindings before
        /// OutputRows reads the rows again.
        /// </summary>
        public override void CountRows()
        {
            foreach (MarkerData[] tuple in this.CreateOutputRows(markers))
            {
                // Counting stops at the first row the helper rejects, and the null call after the
                // loop marks the end in either case.
                if (!this.helper.RowCountHandler(tuple, true))
                {
                    break;
                }
                rowCount++;
            }
            this.helper.RowCountHandler(null, true);
        }

        public override void RewindBindings()
        {

            this.helper.RewindBindings();

        }
    }

}
