/*
 * Keeps the running maximum of the values added. It starts at negative infinity, so an empty set
 * reports negative infinity. Once a NaN is added it stays until ResetSet, because comparisons with
 * NaN are false.
 */
using System;


namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas
{
    class MaxBinding : NumericFormulaBinding
    {
        public MaxBinding(IDataColumnReference dataReference)
            : base(dataReference)
        {
            value = Double.NegativeInfinity;
        }

        protected override void ResetSet()
        {
            value = Double.NegativeInfinity;
        }

        protected override void AddValue(double newValue)
        {
            if (newValue > value || double.IsNaN(newValue))
                value = newValue;
        }
    }
}
