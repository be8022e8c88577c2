using System;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas
{
    internal class StandardDeviationPopulationBinding : VarianceBaseBinding
    {
        public StandardDeviationPopulationBinding(IDataColumnReference dataReference)
            : base(dataReference)
        {
        }

        /// <summary>The square root of the population variance (divided by n).</summary>
        protected override double Value
        {
            get { return Math.Sqrt(value / count); }
        }
    }
}
