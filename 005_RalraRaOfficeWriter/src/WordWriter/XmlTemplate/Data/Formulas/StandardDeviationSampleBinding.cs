using System;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas
{
    internal class StandardDeviationSampleBinding : VarianceBaseBinding
    {
        public StandardDeviationSampleBinding(IDataColumnReference dataReference)
            : base(dataReference)
        {
        }

        /// <summary>The square root of the sample variance (divided by n - 1).</summary>
        protected override double Value
        {
            get { return Math.Sqrt(value / (count - 1)); }
        }
    }
}
