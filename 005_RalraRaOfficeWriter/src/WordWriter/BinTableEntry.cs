/*
 * Models an entry of a table that maps FC positions to FKP pages. FCNode holds an FC value that
 * can be reassigned, keeps the value it was created with, and orders nodes by their current FC.
 * BinTableEntry adds an FKP byte offset. It converts that offset to and from a 4-byte page number,
 * using a sbyte buffer or a stream.
 */
using RalraRa.OfficeWriter.Shared;
using System;
using System.IO;
using System.Text;

namespace RalraRa.OfficeWriter.WordWriter
{
    internal class FCNode : IComparable
    {

        /// <summary>
        /// The FC given to the constructor. It stays unchanged while m_FC may be reassigned through
        /// FC.
        /// </summary>
        private readonly int m_OriginalFC;


        protected internal int m_FC;


        internal FCNode(int aFC)
        {
            m_OriginalFC = aFC;
            m_FC = aFC;
        }


        internal virtual int FC
        {
            get
            {
                return m_FC;
            }

            set
            {
                m_FC = value;
            }
        }

        /// <summary>
        /// Lower current FCs sort first because the result is the difference of the two values. Any
        /// other argument, null included, gives 1, so this node sorts after it.
        /// </summary>
        public virtual int CompareTo(object o)
        {
            if (o is FCNode)
            {
                return m_FC - ((FCNode)o).m_FC;
            }
            else
            {
                return 1;
            }
        }

        public int OriginalFC
        {
            get
            {
                return m_OriginalFC;
            }
        }
    }

    /// <summary>
    /// An entry in the Plex of CPs that correspond to a FKP.
    /// See Plex Class for more details.
    /// </summary>
    internal sealed class BinTableEntry : FCNode, DocumentType
    {

        internal const int SIZE = 4;


        /// <summary>
        /// Held in memory as a byte offset, but stored on disk as a 512-byte page number.
        /// </summary>
        private long m_FKPOffset;


        internal BinTableEntry(long aOffset, int aFC) : base(aFC)
        {
            m_FKPOffset = aOffset;
        }


        internal long FKPOffset
        {
            get
            {
                return m_FKPOffset;
            }

            set
            {
                m_FKPOffset = value;
            }
        }


        public int Size
        {
            get
            {
                return SIZE;
            }
        }


        /// <summary>
        /// Returns the BinTableEntry information for debugging.
        /// </summary>
        public string toHexString()
        {
            StringBuilder bte = new StringBuilder("Bin Table Entry: ");

            bte.Append("FC: ");
            bte.Append(Convert.ToString(FC, 16));
            bte.Append("Offset: ");
            bte.Append(Convert.ToString(FKPOffset, 16));

            return bte.ToString();
        }


        public int read(sbyte[] aBuffer, int aOffset)
        {
            // Shifting left by 9 multiplies the page number by 512, so a stored 3 gives offset
            // 1536. Only the offset is filled here; FC keeps the value set by the constructor.
            m_FKPOffset = UnsignedInt32i.getValue(aBuffer, aOffset) << 9;

            return SIZE;
        }


        public int read(Stream aStream)
        {
            sbyte[] buffer = new sbyte[SIZE];

            // These three stream types use their own read method. Any other stream goes through
            // SupportClass.ReadInput.
            if ((object)aStream is DocumentInputStream)
            {
                ((DocumentInputStream)(object)aStream).read(buffer);
            }
            else if ((object)aStream is StreamNavigator)
            {
                ((StreamNavigator)(object)aStream).read(buffer);
            }
            else if ((object)aStream is UnsyncByteArrayInputStream)
            {
                ((UnsyncByteArrayInputStream)(object)aStream).read(buffer);
            }
            else
            {
                SupportClass.ReadInput(aStream, buffer, 0, buffer.Length);
            }

            return read(buffer, 0);
        }


        public void write(sbyte[] aBuffer, int aOffset)
        {
            // This reverses read: 1536 >> 9 writes 3. The offset's low 9 bits are not stored.
            UnsignedInt32i.putValue(aBuffer, aOffset, (int) (m_FKPOffset >> 9));
        }


        public void write(Stream aStream)
        {
            sbyte[] buffer = new sbyte[SIZE];

            write(buffer, 0);
            sbyte[] temp = buffer;
            // The sbyte buffer is converted to bytes because Stream.Write takes a byte array.
            aStream.Write(SupportClass.ToByteArray(temp), 0, temp.Length);
        }

    }
}
