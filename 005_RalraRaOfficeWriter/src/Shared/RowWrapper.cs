namespace RalraRa.OfficeWriter.Shared
{
    internal class RowWrapper : ArrayWrapperBase
    {
        public RowWrapper( object[] aData, string[] aColumns )
            : base(new JaggedArray2D( copyRow( aData ), false ), aColumns)
        {
        }

        /// <summary>
        /// Makes sure that each object referenced by aData appears in column 0 of the returned
        /// array.
        /// </summary>
        private static object[][] copyRow( object[] aData )
        {
            // Each value becomes its own one-element row, so {a, b, c} gives [[a], [b], [c]]. An
            // empty array gives no rows.
            object[][] result = new object[aData.Length][];

            for ( int columnIdx = 0; columnIdx < aData.Length; columnIdx++ )
            {
                result[columnIdx] = new object[1];
            }

            for ( int dataIndex = 0; dataIndex < aData.Length; dataIndex++ )
                result[dataIndex][0] = aData[dataIndex];

            return result;
        }
    }
}
