/*
 * Base for repeating advancers. It keeps the nested advancers and splits the formulas met while
 * reading into header, inside and footer lists. Add and StopReading hand the formulas around
 * nested group advancers over to those groups. The three update methods then apply one action to
 * every list: feeding the current PreIteratingBinding row, starting a new set, or starting a new
 * writing set.
 */
using System.Collections.Generic;



using RalraRa.OfficeWriter;

using RalraRa.OfficeWriter.Shared;

using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas;



namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers

{
    internal abstract class RepeatingAdvancer

    {

        protected IList<IBindingAdvancer> nestedAdvancers;

        private readonly FastMergeLinkedList<IFormula> footerFormulas;

        private readonly FastMergeLinkedList<IFormula> headerFormulas;

        /// <summary>
        /// Set once a group advancer is added and never cleared.
        /// </summary>
        private bool hasNestedGroups;

        /// <summary>
        /// Holds the formulas collected since the last group was added or ended, and is replaced
        /// with a fresh list each time it is handed on.
        /// </summary>
        private FastMergeLinkedList<IFormula> insideFormulas;

        /// <summary>
        /// Holds the most recently added nested advancer if it is a group, and null otherwise.
        /// </summary>
        private GroupBlockAdvancer lastGroup;



        protected RepeatingAdvancer()
        {

            nestedAdvancers = new List<IBindingAdvancer>();



            headerFormulas = new FastMergeLinkedList<IFormula>();

            insideFormulas = new FastMergeLinkedList<IFormula>();

            footerFormulas = new FastMergeLinkedList<IFormula>();



            lastGroup = null;

        }



        public bool UseMe
        {

            get { return true; }

        }



        protected bool HasNestedGroups
        {

            get { return hasNestedGroups; }

        }



        /// <summary>
        /// Ends the previous group first, so formulas read after that group become its footer. If
        /// the new advancer is a group, whatever is left in insideFormulas becomes its header.
        /// After another group that list is empty, so formulas read between groups G1 and G2 go to
        /// G1's footer, not G2's header.
        /// </summary>
        public void Add(IBindingAdvancer advancer)
        {

            nestedAdvancers.Add(advancer);

            EndLastGroup();

            if ((lastGroup = advancer as GroupBlockAdvancer) != null)
            {

                hasNestedGroups = true;

                lastGroup.AddHeader(insideFormulas);

                insideFormulas = new FastMergeLinkedList<IFormula>();

            }

        }


        public void Remove(IBindingAdvancer advancer)
        {

            nestedAdvancers.Remove(advancer);

        }



        public void Add(IFormula formula)
        {

            insideFormulas.Add(formula);

        }



        /// <summary>
        /// Closes the last group, which takes the trailing formulas as its footer.
        /// </summary>
        public void StopReading()
        {

            EndLastGroup();

            lastGroup = null;

        }



        /// <summary>
        /// Stops the group, gives it the formulas collected since it was added as its footer, and
        /// then finalizes its fields.
        /// </summary>
        private void EndLastGroup()
        {

            if (lastGroup != null)
            {
                lastGroup.StopReading();
                lastGroup.AddFooter(insideFormulas);
                lastGroup.FinalizeFields();

                insideFormulas = new FastMergeLinkedList<IFormula>();

            }

        }


        public void AddHeader(FastMergeLinkedList<IFormula> formulas)
        {

            headerFormulas.AddAll(formulas);

        }



        /// <summary>
        /// The formula moves to its next set before it joins the footer list.
        /// </summary>
        public void AddFooter(IFormula formula)
        {

            formula.NextSet();

            footerFormulas.Add(formula);

        }



        private void AddFooter(FastMergeLinkedList<IFormula> formulas)
        {

            foreach (IFormula formula in formulas)
            {

                formula.NextSet();

                footerFormulas.Add(formula);

            }

        }



        /// <summary>
        /// Feeds the row PreIteratingBinding is on to every formula, in header, inside and footer
        /// order.
        /// </summary>
        protected void UpdateFormulas()
        {

            UpdateFormulas(headerFormulas);

            UpdateFormulas(insideFormulas);

            UpdateFormulas(footerFormulas);

        }



        private void UpdateFormulas(FastMergeLinkedList<IFormula> formulas)
        {

            foreach (IFormula formula in formulas)
            {

                formula.AddValue(PreIteratingBinding);

            }

        }



        protected void AdvanceFormulaSet()
        {

            AdvanceFormulaSet(headerFormulas);

            AdvanceFormulaSet(insideFormulas);

            AdvanceFormulaSet(footerFormulas);

        }



        private void AdvanceFormulaSet(FastMergeLinkedList<IFormula> formulas)
        {
            foreach (IFormula formula in formulas)
            {

                formula.NextSet();

            }

        }



        /// <summary>
        /// Called when a writing pass through the block ends, as RepeatBlockAdvancer.Next does.
        /// </summary>
        public void NextWritingSet()
        {

            NextWritingSet(headerFormulas);

            NextWritingSet(insideFormulas);

            NextWritingSet(footerFormulas);

        }



        private void NextWritingSet(FastMergeLinkedList<IFormula> formulas)
        {

            foreach (IFormula formula in formulas)
            {

                formula.NextWritingSet();

            }

        }



        /// <summary>
        /// The binding whose current row UpdateFormulas passes to the formulas.
        /// </summary>
        public abstract ISimpleBinding PreIteratingBinding { get; }

    }

}
