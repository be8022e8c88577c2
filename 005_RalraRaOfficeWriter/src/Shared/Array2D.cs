namespace RalraRa.OfficeWriter.Shared{

    /// <summary>
    /// Column-major 2D data source. Columns can have different row counts, so MaxRows is the
    /// longest column.
    /// </summary>
    abstract class Array2D
    {
        /// <summary>
        /// Returns the maximum number of columns in the 2D Array.
        /// </summary>
        public abstract int MaxCols {get;}

        /// <summary>
        /// Returns the maximum number of rows in the 2D Array.
        /// </summary>
        public abstract int MaxRows {get;}

        /// <summary>
        /// Returns the number of rows in aColumn.
        /// </summary>
        public abstract int getNumberOfRows(int aColumn);

        /**
         * Returns the object in the inclusive range between 
         * [0, MaxCols] [0, MaxRows].  This should try
         * very hard to never throw an index OutOfBounds exception!!!
         */ 
        public abstract object getObject(int aCol, int aRow);
    }
}
