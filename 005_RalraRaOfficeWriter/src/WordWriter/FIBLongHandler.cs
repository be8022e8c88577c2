/*
 * Reads a block of 32-bit values from the main stream: a 16-bit count followed by that many
 * little-endian ints. It lets callers read and set the values by index, then writes the block back
 * with the same count, so its size in bytes stays as read.
 */
using System.Text;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// The count-prefixed block of 32-bit values of the file information block (fibRgLw: cbMac,
    /// the ccp counts, ...).
    /// </summary>
    internal sealed class FIBLongHandler
    {
        private readonly int[] mLongs;

        public FIBLongHandler(sbyte[] mainStream, int offset)
        {
            // Masking with 0xffff reads the count as unsigned, so a count above 32767 does not
            // turn negative.
            int count = LittleEndian.getShort(mainStream, offset) & 0xffff;
            mLongs = new int[count];
            for (int i = 0; i < count; i++)
            {
                mLongs[i] = LittleEndian.getInt(mainStream, offset + 2 + i * 4);
            }
        }

        /// <summary>
        /// For example, a count of 22 gives 2 + 22 * 4 = 90 bytes, which is where the next block of
        /// the file information block starts.
        /// </summary>
        public int SizeInBytes
        {
            get { return 2 + mLongs.Length * 4; }
        }

        /// <summary>
        /// There is no bounds check, so an index of count or more throws IndexOutOfRangeException.
        /// </summary>
        public int getLong(int index)
        {
            return mLongs[index];
        }

        public void setLong(int index, int value)
        {
            mLongs[index] = value;
        }

        public void serialize(sbyte[] mainStream, int offset)
        {
            // The count written back is the array length, which never changes after construction.
            LittleEndian.putShort(mainStream, offset, (short) mLongs.Length);
            for (int i = 0; i < mLongs.Length; i++)
            {
                LittleEndian.putInt(mainStream, offset + 2 + i * 4, mLongs[i]);
            }
        }

        public string ToDebugString()
        {
            StringBuilder sb = new StringBuilder("FIBLongHandler: ");
            for (int i = 0; i < mLongs.Length; i++)
            {
                sb.Append(i).Append('=').Append(mLongs[i]).Append(' ');
            }
            return sb.ToString();
        }
    }
}
