/*
 * Collects the merge field markers, group advancers and formulas of one repeat block while the
 * template is read, then produces its rows through an output rows handler. Setting MaxRepetitions
 * builds the RepeatBlockAdvancer and hands it any formulas gathered before it existed, so it must
 * happen before Initialize. Initialize picks the handler, primes the current and lookahead rows
 * and discards the marker list, so markers must be added before it. Next then shifts the lookahead
 * row into the current row until none remain.
 */
using RalraRa.OfficeWriter.Shared;
using System.Collections.Generic;

using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data
{
    /// <summary>
    ///Keeps track of the current row and the lookahead row at write time.
    ///</summary>
internal sealed class DataRows
    {
        private readonly DataSourceBinding binding;
        private readonly FastMergeLinkedList<IFormula> headerFormulas;
        private bool afterRepeatBlock;
        private MarkerData[] currentRow;
        private bool formulaBeforeEndOfRepeatBlock;
        private OutputRowsHandler<DataSourceBinding, XmlMergeFieldMarker, OutputRowsHandlerHelper> handler;
        private OutputRowsHandlerHelper helper;
        private MarkerData[] lastRow;
        private FastMergeLinkedList<XmlMergeFieldMarker> markers;
        private readonly FastMergeLinkedList<GroupBlockAdvancer> groups;
        private int maxRepetitions;
        private MarkerData[] nextRow;
        private int numberOfNextMarkers;
        private IEnumerator<MarkerData[]> rows;
        private bool useMe;
        private RepeatBlockAdvancer repeatBlockAdvancer;

        public DataRows(DataSourceBinding repeatBlockBinding)
        {
            markers = new FastMergeLinkedList<XmlMergeFieldMarker>();
            binding = repeatBlockBinding;
            maxRepetitions = 0;
            numberOfNextMarkers = 0;
            headerFormulas = new FastMergeLinkedList<IFormula>();
            groups = new FastMergeLinkedList<GroupBlockAdvancer>();
        }

        public bool UseMe
        {
            set { useMe = value; }
            get { return useMe; }
        }

        public bool AfterRepeatBlock
        {
            set { afterRepeatBlock = value; }
        }

        /// <summary>
        /// An index beyond the current row's length reads as MarkerData.Null rather than throwing,
        /// so rows with fewer columns than markers still work.
        /// </summary>
        public MarkerData this[int i]
        {
            get { return i < currentRow.Length ? currentRow[i] : MarkerData.Null; }
        }

        /// <summary>
        /// True once Next has moved past the last row, or when Initialize found no rows at all.
        /// </summary>
        public bool AfterLast
        {
            get { return currentRow == null; }
        }

        /// <summary>
        /// Valid only while AfterLast is false, because currentRow is null after the last row.
        /// </summary>
        public int ColumnCount
        {
            get { return currentRow.Length; }
        }

        public int MaxRepetitions
        {
            get { return maxRepetitions; }
            set
            {
                maxRepetitions = value;

                // Each set replaces the advancer and passes it the header formulas collected so
                // far.
                repeatBlockAdvancer = new RepeatBlockAdvancer(binding, this, maxRepetitions);
                repeatBlockAdvancer.AddHeader(headerFormulas);
            }
        }

        public IRepeatingAdvancer RepeatBlockAdvancer
        {
            get { return repeatBlockAdvancer; }
        }

        public bool FormulaBeforeEndOfRepeatBlock
        {
            get
            {
                return formulaBeforeEndOfRepeatBlock;
            }
            set
            {
                this.formulaBeforeEndOfRepeatBlock = value;
            }
        }

        /// <summary>
        /// Needs MaxRepetitions set first: it stops the advancer's reading and passes the advancer
        /// to the helper, along with whether MaxRepetitions is zero or less.
        /// </summary>
        public void Initialize()
        {
            repeatBlockAdvancer.StopReading();
            helper = new OutputRowsHandlerHelper(binding, repeatBlockAdvancer, repeatBlockAdvancer.MaxRepetitions <= 0);

            // With a formula before the end of the block, the non-rewindable handler counts all
            // rows and then rewinds the bindings. Otherwise group columns are added as extra
            // markers and the rewindable handler is used.
            if ( FormulaBeforeEndOfRepeatBlock )
            {
                handler = new NonRewindableOutputRowsHandler<DataSourceBinding, XmlMergeFieldMarker, OutputRowsHandlerHelper>(helper, markers);
                handler.CountRows();
                handler.RewindBindings();
            }
            else
            {
                foreach (var group in groups)
                {
                    // Each group's column is appended after the existing markers, so its
                    // DataColumn is the index its marker gets: with 3 markers and two groups, the
                    // groups get 3 and 4.
                    group.DataColumn = markers.Count;

                    if( group.Ordinal)
                    {
                        this.markers.Add(new XmlMergeFieldMarker(group.ColumnNumber, group.OriginalText));
                    }
                    else
                        this.markers.Add(new XmlMergeFieldMarker(group.ColumnName, group.OriginalText));
                    group.PreIterate = false;
                }

                handler = new RewindableOutputRowsHandler<DataSourceBinding, XmlMergeFieldMarker, OutputRowsHandlerHelper>(helper, markers);
            }

            rows = handler.OutputRows.GetEnumerator();
            // Primes the current row, then the lookahead row. Row counting goes through the helper
            // only on the rewindable path.
            currentRow = rows.MoveNext() ? rows.Current : null;
            if (!FormulaBeforeEndOfRepeatBlock)
                helper.RowCountHandler(currentRow, false);
            nextRow = rows.MoveNext() ? rows.Current : null;
            // The marker list is dropped once the handler holds it, so AddMarker after this point
            // would meet a null list.
            markers = null;
        }

        public void AddNextMarker()
        {
            numberOfNextMarkers++;
        }

        public void AddGroupMarker(GroupBlockAdvancer groupBlockAdvancer)
        {
            groups.Add(groupBlockAdvancer);
        }

        public void AddMarker(XmlMergeFieldMarker marker)
        {
            this.markers.Add(marker);
        }

        /// <summary>
        /// Moves the lookahead row into the current row and reads a new lookahead row. Returns
        /// false when the new current row is null, after which AfterLast is true.
        /// </summary>
        public bool Next()
        {
            lastRow = currentRow;
            currentRow = nextRow;

            if (!FormulaBeforeEndOfRepeatBlock)
                helper.RowCountHandler(currentRow, false);

            nextRow = rows.MoveNext() ? rows.Current : null;
            return currentRow != null;
        }

        public bool HasNext()
        {
            return nextRow != null;
        }

        /// <summary>
        /// Reads column i of the lookahead row, giving MarkerData.Null past its length. Returns
        /// false, with MarkerData.Null, when there is no next row.
        /// </summary>
        public bool Peek(int i, out MarkerData data)
        {
            if (nextRow == null)
            {
                data = MarkerData.Null;
                return false;
            }
            data = i < nextRow.Length ? nextRow[i] : MarkerData.Null;
            return true;
        }

        /// <summary>
        /// Before MaxRepetitions creates the advancer, formulas are kept as header formulas. After
        /// that, they go to the footer once AfterRepeatBlock is set, and to the body otherwise.
        /// </summary>
        public void AddFormula(IFormula formula)
        {
            if (repeatBlockAdvancer != null)
            {
                if (afterRepeatBlock)
                {
                    repeatBlockAdvancer.AddFooter(formula);
                }
                else
                {
                    repeatBlockAdvancer.Add(formula);
                }
            }
            else
            {
                headerFormulas.Add(formula);
            }
            // Any formula added before the block ends sets the flag for good; |= keeps it true
            // even when later formulas come after the block.
            FormulaBeforeEndOfRepeatBlock |= !afterRepeatBlock;
        }
    }
}
