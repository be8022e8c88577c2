using System.IO;
using RalraRa.OfficeWriter;


namespace RalraRa.OfficeWriter.WordWriter
{
	//The WordRecordSED class (abstraction of SED) has knowledge of the n+1 32-bit CP 
	//values and n 12-bit SEPX structures. 
	sealed class WordRecordSED : BuildableFixablePLexOfCPs
	{
		//--------------------------
		// Public Methods
		//--------------------------
		public WordRecordSED( long aOffset, Stream aStream, long aSize ) : base( 4, aOffset, 12, aStream, aSize, false )
		{
			m_SEPXTablesOffsets = new long[m_NumRuns];

			// Skips the n+1 four-byte CPs plus two bytes into the first 12-byte entry to reach its
			// 32-bit offset.
			int sepxOffset = (4 * (m_NumRuns + 1)) + 2;

			for ( int i = 0; i < m_NumRuns; i++ )
			{
				m_SEPXTablesOffsets[i] = (long) getUnsignedInt32( sepxOffset );
				sepxOffset += 12;
			}
		}

		//--------------------------
		// Public Properties
		//--------------------------
		public long getSEPXTableOffset( int aIndex )
		{
			// Valid indices run from 0 to the run count minus 1.
			if ( aIndex >= 0 && aIndex < m_SEPXTablesOffsets.Length )
			{
				return m_SEPXTablesOffsets[aIndex];

			}
			else
			{
				throw new SAException( "WordRecordSED: getSEPX -- index out of range" );
			}
		}

		//--------------------------
		// Private Properties
		//--------------------------
		private readonly long[] m_SEPXTablesOffsets;
	}
}
