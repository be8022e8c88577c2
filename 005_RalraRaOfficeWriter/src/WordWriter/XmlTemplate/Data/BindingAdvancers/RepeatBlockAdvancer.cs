/*
 * Drives one repeating block in two passes: a pre-iteration pass over preBinding that feeds
 * formulas and nested advancers row by row, and a writing pass over dataRows. Each pass keeps its
 * own repetition counter against the same cap, so each stops after maxRepetitions rows or when its
 * source runs out. PreIteratePeek and PreIterateNext share the peeked flag, so a row looked at
 * ahead is consumed rather than skipped.
 */
using System;

using System.Collections.Generic;



using RalraRa.OfficeWriter.Shared;

using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas;



namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers

{
    internal class RepeatBlockAdvancer : RepeatingAdvancer, IRepeatingAdvancer, IBindingAdvancer
    {

        private readonly ISimpleBinding preBinding;

        private readonly int maxRepetitions;

        private int currentRepetition;

        private int preCurrentRepetition;

        private IWritingBinding dataBinding;

        private bool peeked = false;

        protected DataRows dataRows;

        /// <summary>
        /// Stays set once preBinding has run out, so a later PreIterateRow call gives nested
        /// advancers zero repetitions instead of iterating them.
        /// </summary>
        private bool preIterateAfterLast = false;



        public RepeatBlockAdvancer(ISimpleBinding binding, DataRows dataRows, int maxRepetitions)
        {

            this.dataRows = dataRows;

            preBinding = binding;

            // A value of -1 means there is no cap.
            this.maxRepetitions = (maxRepetitions == -1) ? int.MaxValue : maxRepetitions;

            preCurrentRepetition = 0;

            currentRepetition = 0;

            peeked = false;

        }



        public override ISimpleBinding PreIteratingBinding
        {

            get { return preBinding; }

        }



        public bool AfterLast
        {

            get { return currentRepetition >= maxRepetitions || dataRows.AfterLast; }

        }



        public int ColumnCount
        {

            get { return dataRows.ColumnCount; }

        }



        public int MaxRepetitions
        {

            get { return this.maxRepetitions; }

        }



        public MarkerData this[int i]
        {

            get { return dataRows[i]; }

        }


        public void MatchGroupBlockAdvancer(IDataColumnReference reference, Action<GroupBlockAdvancer> setGroupBlockAdvancer)
        {
        }



        public void NestedMatchGroupBlockAdvancer(IDataColumnReference reference, Action<GroupBlockAdvancer> setGroupBlockAdvancer)
        {
        }



        public void StartFirstRepetition()
        {
        }



        public bool NestedNext()
        {

            return dataRows.Next();

        }



        public bool HasNext()
        {

            return (currentRepetition < maxRepetitions) && dataRows.HasNext();

        }


        /// <summary>
        /// The repetition is counted first, so with maxRepetitions 2 the second call returns false
        /// without calling dataRows.Next(). Ending either way closes the formulas' writing set.
        /// </summary>
        public bool Next()
        {

            currentRepetition++;

            if (currentRepetition >= maxRepetitions || !dataRows.Next())
            {

                NextWritingSet();

                return false;

            }

            return true;

        }



        public bool PreIterateNext()
        {

            // A row already fetched by PreIteratePeek is used here instead of advancing preBinding
            // again.
            if (peeked)
            {

                peeked = false;

                SetData();

                UpdateFormulas();

                return true;

            }

            else if (preCurrentRepetition < maxRepetitions)
            {

                if (preBinding.Next())
                {

                    SetData();

                    UpdateFormulas();

                    return true;

                }
                else
                {
                    // When no row is left, the formulas are left untouched.
                    preIterateAfterLast = true;
                    return false;
                }

            }

            // Once the cap is reached, nested advancers and formulas are still refreshed from the
            // current row before false is reported.
            SetData();

            UpdateFormulas();

            return false;

        }



        public bool PreIteratePeek()
        {
            if (peeked)
            {

                return true;

            }

            // Remembers whether the advance found a row, so the next PreIterateNext uses that row.
            return (peeked = preBinding.Next());

        }


        public void SetData()
        {

            foreach (IBindingAdvancer advancer in nestedAdvancers)
            {

                advancer.SetData();

            }

        }



        public bool SetZeroRepetitions()
        {

            // Closes the current formula set as an empty one, and false reports that there are no
            // rows.
            AdvanceFormulaSet();



            return false;

        }



        /// <summary>
        /// Walks the block's rows starting from the row preBinding is on. It yields whatever nested
        /// advancers yield, plus true at each step to a further row. With a cap of 3 and five rows,
        /// rows 1 and 2 each end in a true, row 3 brings the counter to 3 and stops the walk, and
        /// the formula set is then closed.
        /// </summary>
        public IEnumerable<bool> PreIterateRow()
        {
            if (preCurrentRepetition >= maxRepetitions)
            {
                yield break;
            }

            SetData();

            UpdateFormulas();



            while (true)
            {
                foreach (IBindingAdvancer advancer in nestedAdvancers)
                {
                    if (preIterateAfterLast)
                    {
                        // The result is not used, since both branches move on.
                        if (advancer.SetZeroRepetitions())
                        {
                            continue;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    foreach (bool preIterateAfterRows in advancer.PreIterateRow())
                    {
                        yield return preIterateAfterRows;
                    }
                }



                if (++preCurrentRepetition < maxRepetitions && PreIterateNext())
                {
                    yield return true;
                }
                else
                {
                    break;
                }
            }

            AdvanceFormulaSet();

        }

    }

}
