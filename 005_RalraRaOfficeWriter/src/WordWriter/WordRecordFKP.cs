using System.IO;
namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary>
	/// Class to represent an FKP WordRecord.
	/// </summary>
	/// <seealso cref="FormatEntry">
	/// </seealso>
	/// <seealso cref="SPRMList">
	/// </seealso>
	/// <seealso cref="WordRecord">
	/// </seealso>
	internal abstract class WordRecordFKP:WordRecord
	{
				
		/// <summary>
		/// FKP pages have a fixed 512-byte size; the run count is kept in the last byte.
		/// </summary>
		public const int SIZE = 512;
		
		internal abstract int UnusedSize{get;}

		internal abstract FormatEntry createFormatEntry(int aFC);
        internal abstract FormatEntry createFormatEntry(int aIndex, int aCP_Relative2RB);

		internal abstract void addFormatEntry(FormatEntry aFormatEntry);
		
		
		// get the SPRM... 
		protected internal abstract sbyte[] getSPRM(int aIndex);

        protected static readonly sbyte[] EMPTY_SPRM = new sbyte[0];

        public WordRecordFKP() : base(SIZE)
        {
            // A new page counts all 512 bytes as used even before any content is written.
            m_FirstChunk.m_Size = SIZE;
        }


		/// <summary>
		/// WordRecord: Ctor
		/// </summary>
		/// <param name="aStream">input document stream
		/// </param>
		/// <param name="aRecOffset">seek position on input stream of this WordRecord
		/// </param>
		internal WordRecordFKP(Stream aStream, long aRecOffset):base(SIZE, aStream, aRecOffset){}



        internal virtual int NumRuns
        {
            get {
                // The count is a single unsigned byte, so it ranges from 0 to 255.
                return this.getUnsignedInt8(SIZE - 1);
            }
        }
        /// <summary>
		/// Returns the FC value at an index
		/// </summary>
		protected internal virtual long getFC(int aIndex)
		{
			// FCs are stored as 4-byte values from the page start; index NumRuns reads the closing
			// FC.
			return this.getUnsignedInt32(aIndex * 4);
		}

        /// <summary>
        /// Sets the FC value at an index
        /// </summary>
        protected internal virtual void setFC(int aIndex, long aFC)
        {
            putUnsignedInt32(aIndex * 4, aFC);
        }

		
		/// <summary>
		/// Binary search on aFC
		/// </summary>
		/// <param name="aFC">
		/// </param>
		protected internal virtual int getIndexForFC(long aFC)
		{
			// Searching between FC[0] and the closing FC finds the run whose range [FC[i],
			// FC[i+1]) contains aFC.
			int nLow = 0;
			int nHi = this.NumRuns;
			
			
			// Simple test to see if the aFC is within this FKP
			if (getFC(nLow) > aFC || getFC(nHi) < aFC)
			{
				throw new SAException("Buildable FKP.getIndexForFC: aFC out of FKP bounds");
			}
			
            
			// search for the FC
			while ((nHi - nLow) > 1)
			{
				int nPivot = (nHi + nLow) / 2;
				long nPivotVal = getFC(nPivot);
				if (nPivotVal == aFC)
					return nPivot;
				if (nPivotVal < aFC)
					nLow = nPivot;
				else
					nHi = nPivot;
			}
			
			// With no exact match the lower bound is the run containing aFC; an aFC equal to the
			// closing FC returns NumRuns - 1 rather than NumRuns.
			return nLow;
		}

	}
}
