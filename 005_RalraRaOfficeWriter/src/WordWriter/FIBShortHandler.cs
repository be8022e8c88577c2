/*
 * Reads a block of 16-bit values from the main stream, where a little-endian count comes first and
 * the values follow, then writes it back in the same layout. The constructor reads the count and
 * every value at once. SizeInBytes, getShort and serialize all work on that same array, so the
 * block is written back at the size it was read. The isNew flag only changes the label of the
 * debug text.
 */
using System.Text;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// A count-prefixed block of shorts of the file information block: fibRgW (after the base) or
    /// the trailing cswNew block, whose first value is nFibNew.
    /// </summary>
    internal sealed class FIBShortHandler
    {
        private readonly short[] mShorts;
        private readonly bool mIsNew;

        public FIBShortHandler(sbyte[] mainStream, int offset, int nProduct, bool isNew)
        {
            mIsNew = isNew;
            int count = 0;
            // When fewer than two bytes remain at offset, the count stays 0 and the block is
            // empty, yet SizeInBytes still reports 2.
            if (offset + 2 <= mainStream.Length)
            {
                // The mask reads the count as unsigned, so a stored 0xFFFF gives 65535 rather than
                // -1.
                count = LittleEndian.getShort(mainStream, offset) & 0xffff;
            }
            mShorts = new short[count];
            for (int i = 0; i < count; i++)
            {
                mShorts[i] = LittleEndian.getShort(mainStream, offset + 2 + i * 2);
            }
        }

        public int SizeInBytes
        {
            // The count short plus two bytes for each value; three values give 2 + 3 * 2 = 8
            // bytes.
            get { return 2 + mShorts.Length * 2; }
        }

        public short getShort(int index)
        {
            return mShorts[index];
        }

        public void serialize(sbyte[] mainStream, int offset)
        {
            // The count is taken from the array length, so serialize writes exactly SizeInBytes
            // bytes starting at offset.
            LittleEndian.putShort(mainStream, offset, (short) mShorts.Length);
            for (int i = 0; i < mShorts.Length; i++)
            {
                LittleEndian.putShort(mainStream, offset + 2 + i * 2, mShorts[i]);
            }
        }

        public string ToDebugString()
        {
            StringBuilder sb = new StringBuilder(mIsNew ? "FIBShortHandler(new): " : "FIBShortHandler: ");
            for (int i = 0; i < mShorts.Length; i++)
            {
                sb.Append(mShorts[i]).Append(' ');
            }
            return sb.ToString();
        }
    }
}
