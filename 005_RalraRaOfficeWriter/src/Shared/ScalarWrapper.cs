namespace RalraRa.OfficeWriter.Shared
{
    internal partial class ScalarWrapper : ArrayWrapperBase
    {
        /// <summary>
        /// Same as the two-argument constructor with null as the second argument.
        /// </summary>
        public ScalarWrapper( object aData )
            : this( aData, null )
        {
        }

        /// <summary>
        /// One row with one column holding aData; the column is named aColumnName, or unnamed
        /// when it is null.
        /// </summary>
        public ScalarWrapper( object aData, string aColumnName )
            : base( new JaggedArray2D( new object[][] { new object[] { aData } }, false ),
                    aColumnName == null ? null : new string[] { aColumnName } )
        {
        }
    }
}
