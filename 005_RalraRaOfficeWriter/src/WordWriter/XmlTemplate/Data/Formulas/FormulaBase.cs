/*
 * Keeps one accumulated value per set: NextSet appends InitialValue and Current reads the newest
 * entry, so NextSet must be called before Current is read.
 */
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas
{
    internal abstract class FormulaBase<T>
    {
        protected T Current
        {
            get { return sets[sets.Count - 1]; }
        }

        protected abstract T InitialValue { get; set; }

        private readonly System.Collections.Generic.List<T> sets = new System.Collections.Generic.List<T>();

        public void NextSet()
        {
            this.sets.Add(this.InitialValue);
        }
    }
}
