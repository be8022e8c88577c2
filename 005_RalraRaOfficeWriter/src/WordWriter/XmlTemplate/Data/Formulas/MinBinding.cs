/*
 * Keeps the running minimum of the values added. It starts at positive infinity, so an empty set
 * reports positive infinity. Once a NaN is added it stays until ResetSet, because comparisons with
 * NaN are false.
 */
using System;


namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas
{
    class MinBinding : NumericFormulaBinding
    {
        public MinBinding(IDataColumnReference dataReference)
            : base(dataReference)
        {
            value = Double.PositiveInfinity;
        }

        protected override void ResetSet()
        {
            value = Double.PositiveInfinity;
        }

        protected override void AddValue(double newValue)
        {
            if (newValue < value || double.IsNaN(newValue))
                value = newValue;
        }
    }
}
