
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas
{
    internal class VarianceSampleBinding : VarianceBaseBinding
    {
        /// <summary>
        /// Creates a new VarianceSampleBinding object
        /// </summary>
        /// <param name="dataReference">Data Reference to the column used to create the sum</param>
        public VarianceSampleBinding(IDataColumnReference dataReference)
            : base(dataReference)
        {
        }

        /// <summary>
        /// The sample variance
        /// </summary>
        protected override double Value
        {
            get
            {
                // Divides by n - 1, for example 20 over 4 gives 6.67. With a single value the
                // divisor is 0.
                return value / (count - 1);
            }
        }
    }
}
