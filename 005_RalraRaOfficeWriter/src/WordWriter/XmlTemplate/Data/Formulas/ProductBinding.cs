/*
 * Multiplies the column's values per set, with each set starting at 1, so 2, 3 and 4 give 24 and a
 * set with no values gives 1.
 */
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas
{
    internal class ProductBinding : NumericFormulaBinding
    {
        public ProductBinding(IDataColumnReference dataReference)
            : base(dataReference)
        {
            value = 1;
        }

        protected override void ResetSet()
        {
            value = 1;
        }

        protected override void AddValue(double newValue)
        {
            value *= newValue;
        }
    }
}
