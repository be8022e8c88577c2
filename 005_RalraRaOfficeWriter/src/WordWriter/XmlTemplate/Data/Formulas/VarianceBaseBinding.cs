namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas
{
    /// <summary>
    /// Keeps the count of the values and, in <code>value</code>, the sum of their squared
    /// deviations from the mean (updated one value at a time); subclasses divide it.
    /// </summary>
    internal abstract class VarianceBaseBinding : NumericFormulaBinding
    {
        protected int count;
        private double mean;

        protected VarianceBaseBinding(IDataColumnReference dataReference)
            : base(dataReference)
        {
        }

        protected override void ResetSet()
        {
            value = 0;
            count = 0;
            mean = 0;
        }

        protected override void AddValue(double newValue)
        {
            count++;
            double delta = newValue - mean;
            mean += delta / count;
            value += delta * (newValue - mean);
        }
    }
}
