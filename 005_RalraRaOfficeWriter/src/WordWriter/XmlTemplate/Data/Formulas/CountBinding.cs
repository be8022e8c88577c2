/*
 * A counting formula built on NumericFormulaBinding. The value starts at 0 and resets to 0 for
 * each set, and each number that is neither NaN nor infinite adds one, so 2, NaN and 7 give a
 * count of 2.
 */
using System;
using System.Data.OleDb;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas
{
    internal class CountBinding : NumericFormulaBinding
    {
        public CountBinding(IDataColumnReference dataReference)
            : base(dataReference)
        {
            base.value = 0;
        }

        protected override void ResetSet()
        {
            base.value = 0;
        }

        protected override void AddValue(double newValue)
        {
            if (!Double.IsNaN(newValue) && !Double.IsInfinity(newValue))
            {
                base.value += 1;
            }
        }
    }
}
