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
    }
}
