
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas
{
    internal class VariancePopulationBinding : VarianceBaseBinding
    {
        /// <summary>
        /// Creates a new VariancePopulationBinding object
        /// </summary>
        /// <param name="dataReference">Data Reference to the column used to create the sum</param>
        public VariancePopulationBinding(IDataColumnReference dataReference)
            : base(dataReference)
        {
        }

        /// <summary>
        /// The population variance
        /// </summary>
        protected override double Value
        {
            get
            {
                // Divides the accumulated value by the count n, for example 20 over 4 gives 5.
                return value / count;
            }
        }
    }
}
