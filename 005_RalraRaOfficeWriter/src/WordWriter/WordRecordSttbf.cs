/*
 * Parses a string table record of known size from a stream. The constructor seeks to the record,
 * and read copies its bytes into a buffer, then decodes a header, the strings and any per-string
 * extra data. getIndex then looks up strings by exact match.
 */
using System;
using System.IO;

using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    internal sealed class WordRecordSttbf : WordRecord
    {
        private readonly int m_Size;
        private sbyte[] mBuffer;
        private bool mExtendedChars;
        private sbyte[][] mExtraData;
        private int mExtraDataSize;
        private int mNumStrings;
        private string[] mStrings;

        internal WordRecordSttbf( int aSttbfRecordSize, Stream aStream, int aStreamOffset ) : base( aSttbfRecordSize )
        {
            m_Size = aSttbfRecordSize;
            aStream.Position = aStreamOffset;
            read( aStream );
        }

        public string[] Strings
        {
            get { return mStrings; }
        }

        /// <summary>
        /// Returns m_Size whether or not the record held strings. Buffer reading uses the stream's
        /// own read when the stream is one of three known types.
        /// </summary>
        public int read( Stream aStream )
        {
            mBuffer = new sbyte[m_Size];

            if (aStream is DocumentInputStream)
                ((DocumentInputStream) aStream).read( mBuffer, 0, m_Size );
            else if (aStream is StreamNavigator )
                ((StreamNavigator) aStream).read( mBuffer, 0, m_Size );
            else if (aStream is UnsyncByteArrayInputStream)
                ((UnsyncByteArrayInputStream) aStream).read( mBuffer, 0, m_Size );
            else
                SupportClass.ReadInput( aStream, mBuffer, 0, m_Size);

            // A zero size skips parsing and leaves an empty table. Any other size needs at least
            // the 6-byte header.
            if ( m_Size > 0 )
            {
                int offset = 0;
                ensureAvailable( offset, 6 );
                // A first 16-bit value of 0xFFFF marks two-byte characters; any other value means
                // single-byte characters.
                mExtendedChars = UnsignedInt16.getValue( mBuffer, offset ) == 0xFFFF;
                offset += 2;

                mNumStrings = UnsignedInt16.getValue( mBuffer, offset );
                offset += 2;

                mExtraDataSize = UnsignedInt16.getValue( mBuffer, offset );
                offset += 2;

                // Every string takes at least its 2-byte length plus the extra data, so 3 strings
                // with 4 extra bytes need 18 bytes after the header. The product is taken in long
                // so that large counts cannot overflow before the check.
                if ( (long) mNumStrings * (2 + mExtraDataSize) > m_Size - offset )
                    throw new IOException( "String table record is shorter than its declared contents." );

                mStrings = new string[mNumStrings];

                if ( mExtraDataSize != 0 )
                {
                    var temp = new sbyte[mNumStrings][];
                    for ( int i = 0; i < mNumStrings; i++ )
                        temp[i] = new sbyte[mExtraDataSize];

                    mExtraData = temp;
                }
                for ( int i = 0; i < mNumStrings; i++ )
                {
                    ensureAvailable( offset, 2 );
                    int size = UnsignedInt16.getValue(mBuffer, offset);
                    if (mExtendedChars)
                        size *= 2;
                    offset += 2; // word length
                    ensureAvailable( offset, size );
                    // Two-byte text is decoded with the encoding named by
                    // StorageFactory.UnicodeEncodingString, other text with the one named by
                    // ASCIIEncodingString.
                    mStrings[i] = System.Text.Encoding.GetEncoding( mExtendedChars ? StorageFactory.UnicodeEncodingString : StorageFactory.ASCIIEncodingString ).GetString( SupportClass.ToByteArray( mBuffer ), offset, size );

                    offset += size;

                    // The extra data follows each string directly and is copied into that string's
                    // own array.
                    if ( mExtraDataSize != 0 )
                    {
                        Console.Out.WriteLine(@"WordRecordSttbf.read: " + mExtraDataSize);
                        ensureAvailable( offset, mExtraDataSize );
                        Array.Copy( mBuffer, offset, mExtraData[i], 0, mExtraDataSize );
                        offset += mExtraDataSize;
                    }
                }
            }
            else
            {
                mStrings = new string[0];
            }
            return m_Size;
        }

        public int numStrings()
        {
            return mStrings.Length;
        }

        /// <summary>
        /// Comparing aLength with m_Size - aOffset, instead of adding the two, avoids int overflow.
        /// </summary>
        private void ensureAvailable( int aOffset, int aLength )
        {
            if ( aOffset < 0 || aLength < 0 || aLength > m_Size - aOffset )
                throw new IOException( "String table record is shorter than its declared contents." );
        }

        /// <summary>
        /// A linear search that returns the index of the first string equal to aBookmarkName by
        /// ordinal comparison. It returns -1 when no string matches or the table is empty.
        /// </summary>
        public int getIndex( string aBookmarkName )
        {
            if ( mStrings.Length == 0 )
            {
                return -1;
            }

            int index = 0;
            string cur = mStrings[index];
            while ( (!cur.Equals( aBookmarkName )) && (index < mStrings.Length) )
            {
                index++;
                if ( index != mStrings.Length )
                {
                    cur = mStrings[index];
                }
            }
            if ( index != mStrings.Length )
            {
                return index;
            }
            return -1;
        }
    }
}
