/*
 * Holds a four-byte record made of two little-endian shorts: a bookmark index and a packed info
 * word. It is either parsed from a buffer at an offset, or built empty and filled through End and
 * setItcIndex. toByteArray writes both shorts back in the same order.
 */
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    internal sealed class BKFirstDescriptor
    {
        short _ibkl;
        short _info;

        private static readonly BitField _fCol = new BitField(0x8000);
        private static readonly BitField _fPub = new BitField(0x0080);
        /// <summary>
        /// The masks split the info word: bits 0–6 hold the start index, bits 8–14 the limit, and
        /// bit 15 the column flag.
        /// </summary>
        private static readonly BitField _itcFirst = new BitField(0x007f);
        private static readonly BitField _itcLim = new BitField(0x7f00);

        public BKFirstDescriptor(sbyte[] buf, int offset)
        {
            _ibkl = LittleEndian.getShort(buf, offset);
            offset += 2;
            _info = LittleEndian.getShort(buf, offset);
        }

        public BKFirstDescriptor()
        {
        }

        public int End
        {
            set
            {
                _ibkl = (short)value;
            }
        }

        public int BKLIndex
        {
            get { return _ibkl; }
        }

        public void setItcIndex(int start, int end)
        {
            _info = (short) _itcFirst.setValue(_info, start);
            _info = (short) _itcLim.setValue(_info, end);
            // Setting an index range always raises the column flag as well.
            _info = (short) _fCol.setValue(_info, 1);
        }

        public sbyte[] toByteArray()
        {
            sbyte[] ret = new sbyte[4];
            LittleEndian.putShort(ret, 0, _ibkl);
            LittleEndian.putShort(ret, 2, _info);
            return ret;
        }

    }

}
