namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Tri-state for "bitwise" (bool) settings.
    /// </summary>
    internal sealed class TriState
    {
        /// <summary>
        /// Tri-state value constant.
        /// </summary>
        private const int FALSE = 0;
        /// <summary>
        /// Tri-state value constant.
        /// </summary>
        private const int TRUE = 1;
        /// <summary>
        /// Tri-state value constant.
        /// </summary>
        private const int UNSET = -1;
        /// <summary>
        /// Internal setting state.
        /// </summary>
        private int mSetting = UNSET;
        /// <summary>
        /// Initializes a new instance of the <see cref="TriState"/> class.
        /// </summary>
        public TriState()
        {
        }
        
        /// <summary>
        /// Gets whether this value has been set.
        /// </summary>
        public bool Set
        {
        	get
        	{
        		// A new instance stays UNSET until Value is assigned. There is no way back to
        		// UNSET.
        		return mSetting != UNSET;
        	}
        }
        
        /// <summary>
        /// Gets whether this value is <c>true</c>.
        /// </summary>
        public bool True
        {
        	get
        	{
        		// True and False are both false while the value is unset, so test Set before
        		// treating False as the negation of True.
        		return mSetting == TRUE;
        	}
        }
        
        /// <summary>
        /// Gets whether this value is <c>false</c>.
        /// </summary>
        public bool False
        {
        	get
        	{
        		return mSetting == FALSE;
        	}
        }
        
        /// <summary>
        /// Sets this value to <c>true</c> or <c>false</c>.
        /// </summary>
        public bool Value
        {
        	set
        	{
        		// Write-only. Read the state back through True, False and Set.
        		this.mSetting = value ? TRUE : FALSE;
        	}
        }
    }
}
