/*
 * Builds an array-backed DataSource from a jagged object array, read as columns unless transposed
 * to rows, or from any Array2D, with optional column names.
 */
namespace RalraRa.OfficeWriter.Shared
{
    internal class ArrayWrapper : ArrayWrapperBase{
        private object[][] m_Array;
        public ArrayWrapper(object[][] aArray, string[] aColumns) :
            this(aArray, aColumns, false)
        {
        }

        public ArrayWrapper(object[][] aArray, string[] aColumns, bool aTransposeToRowCol) :
            base(new JaggedArray2D(aArray, aTransposeToRowCol), aColumns)
        {
        
        }
		public ArrayWrapper(Array2D aArray, string[] aColumns)
			: base(aArray, aColumns)
		{
		}

      
    }
}
