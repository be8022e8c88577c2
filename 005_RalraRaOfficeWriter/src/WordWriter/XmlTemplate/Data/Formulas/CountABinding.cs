/*
 * A formula that counts the non-null values in one referenced column and keeps a separate count
 * per result set. The constructor opens the first set, and NextSet or AddDefaultSet append new
 * zero counts. AddValue increments only the newest set. GetData reads the set at the writing
 * index, which NextWritingSet advances, so sets are filled in order and then written back in the
 * same order. Counts are exposed as Double through a wrapper whose other getters throw.
 */
using System;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers;
using System.Collections.Generic;
using System.Data.OleDb;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas
{
    internal sealed class CountABinding : IWritingBinding, IFormula
    {
        private readonly IDataColumnReference dataReference;
        /// <summary>
        /// Holds one count per result set; the last entry is the one currently being counted.
        /// </summary>
        private readonly IList<Int64> resultSets;
        private Int32 writingResultSet;

        /// <summary>
        /// Always addresses the last entry; the list is never empty because the constructor calls
        /// NextSet.
        /// </summary>
        private Int64 CalculatingCurrent {
            get {
                return resultSets[resultSets.Count - 1];
            }
            set {
                resultSets[resultSets.Count - 1] = value;
            }
        }

        public CountABinding(IDataColumnReference dataReference)
        {
            this.dataReference = dataReference;
            this.resultSets = new List<Int64>();
            this.writingResultSet = 0;
            
            NextSet();
        }

        public void AddValue(ISimpleBinding binding)
        {
            int columnNumber = dataReference.OrdinalColumn ? 
                binding.GetColumnNumber(dataReference.ColumnNumber, dataReference.Optional) :
                binding.GetColumnNumber(dataReference.ColumnName, dataReference.Optional);
            // A column that cannot be resolved (a negative number) adds nothing.
            if (columnNumber >= 0)
            {
                Boolean isNull = binding.IsNull(columnNumber);
                if (!isNull)
                {
                    CalculatingCurrent += 1;
                }
            }   
        }

        public void NextSet()
        {
            resultSets.Add(0);
        }

        public void AddDefaultSet()
        {
            // Behaves the same as NextSet: appends a zero count.
            resultSets.Add(0);
        }

        public void NextWritingSet()
        {
            this.writingResultSet++;
        }
        
        public bool AfterLast
        {
            get {
                return false;
            }
        }
        
        public bool Next()
        {
            // Throws because a formula only collects values and is not a row source to advance.
            throw new InvalidOperationException("Formulas should not be advancing the data source");
        }

        public IWritingData GetData()
        {
            // Example: with counts [3, 0, 5] and writingResultSet 2, this gives 5.0. An index past
            // the end makes the List indexer throw ArgumentOutOfRangeException.
            return new DoubleWrapper(resultSets[this.writingResultSet]);
        }

        /// <summary>
        /// Wraps the Int64 count but reports it as Double; GetDouble widens the value, and the
        /// other getters throw.
        /// </summary>
        private class DoubleWrapper : IWritingData
        {
            private readonly Int64 data;

            public DoubleWrapper(Int64 d)
            {
                this.data = d;
            }
            
            public MarkerData.Types GetDataType()
            {
                return MarkerData.Types.Double;
            }

            public String GetColumnName()
            {
                throw new NotImplementedException("Tried to get column name for a sum field");
            }

            public String GetString()
            {
                throw new NotImplementedException();
            }

            public Int64 GetLong()
            {
                throw new NotImplementedException();
            }

            public Single GetFloat()
            {
                throw new NotImplementedException();
            }

            public Int32 GetInt()
            {
                throw new NotImplementedException();
            }

            public Int16 GetShort()
            {
                throw new NotImplementedException();
            }

            public Double GetDouble()
            {
                return data;
            }

            public Boolean GetBoolean()
            {
                throw new NotImplementedException();
            }

            public DateTime GetDate()
            {
                throw new NotImplementedException();
            }

            public Byte[] GetBytes()
            {
                throw new NotImplementedException();
            }
        }
    }
}
