/*
 * Averages one column per set by keeping a running sum in value and a count, both cleared when a
 * set starts; for 2, 4 and 9 the sum is 15 and the count 3, so the result is 5.
 */
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas
{
    internal class AverageBinding : NumericFormulaBinding
    {
        private int count;

        public AverageBinding(IDataColumnReference dataReference)
            : base(dataReference)
        {
            value = 0;
        }

        /// <summary>The mean of the values (NaN when there are none).</summary>
        protected override double Value
        {
            get { return value / count; }
        }

        protected override void ResetSet()
        {
            value = 0;
            count = 0;
        }

        protected override void AddValue(double newValue)
        {
            value += newValue;
            count++;
        }
    }
}
