using System;
using System.Collections.Generic;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas
{
    /// <summary>
    /// A formula over the numbers of one column, one result per set of rows (a repeat block
    /// pass or a group). Null values, and a missing optional column, are left out. Subclasses
    /// keep the running result in <code>value</code>.
    /// </summary>
    internal abstract class NumericFormulaBinding : IWritingBinding, IFormula
    {
        private readonly IDataColumnReference dataReference;
        /// <summary>Results of the sets before the one being calculated.</summary>
        private readonly List<double> resultSets;
        private int writingResultSet;
        protected double value;

        protected NumericFormulaBinding(IDataColumnReference dataReference)
        {
            this.dataReference = dataReference;
            resultSets = new List<double>();
            writingResultSet = 0;
            // the first set is open from the start; subclasses set its starting value
        }

        /// <summary>Starts the running result of a new set.</summary>
        protected abstract void ResetSet();

        protected abstract void AddValue(double newValue);

        /// <summary>The result of the set being calculated.</summary>
        protected virtual double Value
        {
            get { return value; }
        }

        public void AddValue(ISimpleBinding binding)
        {
            int columnNumber = dataReference.OrdinalColumn ?
                binding.GetColumnNumber(dataReference.ColumnNumber, dataReference.Optional) :
                binding.GetColumnNumber(dataReference.ColumnName, dataReference.Optional);
            if (columnNumber >= 0 && !binding.IsNull(columnNumber))
            {
                double? number = binding.GetDouble(columnNumber);
                if (number.HasValue)
                    AddValue(number.Value);
            }
        }

        public void NextSet()
        {
            resultSets.Add(Value);
            ResetSet();
        }

        public void NextWritingSet()
        {
            writingResultSet++;
        }

        public bool AfterLast
        {
            get { return false; }
        }

        public bool Next()
        {
            throw new InvalidOperationException("Formulas should not be advancing the data source");
        }

        public IWritingData GetData()
        {
            return new DoubleWritingData(writingResultSet < resultSets.Count ? resultSets[writingResultSet] : Value);
        }
    }
}
