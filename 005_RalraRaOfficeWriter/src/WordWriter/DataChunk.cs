using System;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// A class to store bufferred data.
    /// </summary>
    internal class DataChunk
    {
        /// <summary>
        /// Stores the actual data.
        /// </summary>
        protected internal sbyte[] m_Buffer;

        /// <summary>
        /// Links to the next chunk.
        /// </summary>
        internal DataChunk m_Next;

        /// <summary>
        /// Indicates the offset.
        /// </summary>
        internal int m_Offset;

        /// <summary>
        /// Indicates the original size.
        /// </summary>
        internal int m_OriginalSize;

        /// <summary>
        /// Indicates the size.
        /// </summary>
        internal int m_Size;

        /// <summary>
        /// Creates a chunk of data.
        /// </summary>
        /// <param name="aBuffer">Byte buffer to store.</param>
        /// <param name="aOffset">Offset to start looking in read buffer for 
        /// data that needs to be saved.</param>
        internal DataChunk(sbyte[] aBuffer, int aOffset)
        {
            // The caller's array is kept by reference, so later writes to it show up in this
            // chunk.
            m_Buffer = aBuffer;

            // Neither constructor sets m_Size, m_OriginalSize or m_Next, so they start as zero and
            // null.
            m_Offset = aOffset;
        }

        /// <summary>
        /// Creates a chunk of data.
        /// </summary>
        /// <param name="aBufferSize">Buffer size.</param>
        /// <param name="aOffset">Offset to start looking in read buffer for 
        /// data that needs to be saved.</param>
        internal DataChunk(int aBufferSize, int aOffset)
        {
            // The new buffer starts zero-filled, and a negative size throws.
            m_Buffer = new sbyte[aBufferSize];

            m_Offset = aOffset;
        }
    }
}
