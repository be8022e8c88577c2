/*
 * Adds the column's values per set, with each set starting at 0, so 2, 3 and 4 give 9 and a set
 * with no values gives 0.
 */
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas
{
    internal class SumBinding : NumericFormulaBinding
    {
        public SumBinding(IDataColumnReference dataReference)
            : base(dataReference)
        {
            value = 0;
        }

        protected override void ResetSet()
        {
            value = 0;
        }

        protected override void AddValue(double newValue)
        {
            value += newValue;
        }
    }
}
