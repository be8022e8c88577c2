/*
 * Holds the fixed 32-byte base of the file information block. fillFields reads its fields from a
 * little-endian byte array, and serialize writes them back at the same offsets. A subclass calls
 * fillFields with the bytes it read, changes values through the properties, and calls serialize
 * when saving. Two flags share the options word, so setting one keeps the other bits.
 */
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// The fixed 32-byte base of the file information block (FibBase).
    /// </summary>
    internal abstract class FIBAbstractType
    {
        /// <summary>
        /// The masks select bit 2 (0x0004) and bit 9 (0x0200) of field_6_options. For example,
        /// starting from 0, setting FComplex gives 0x0004, and then setting FWhichTblStm gives
        /// 0x0204.
        /// </summary>
        private static readonly BitField fComplex = new BitField(0x0004);
        private static readonly BitField fWhichTblStm = new BitField(0x0200);

        private short field_1_wIdent;
        private short field_2_nFib;
        private short field_3_nProduct;
        private short field_4_lid;
        private short field_5_pnNext;
        private short field_6_options;
        private short field_7_nFibBack;
        private int field_8_lKey;
        private sbyte field_9_envr;
        private sbyte field_10_history;
        private short field_11_chs;
        private short field_12_chsTables;
        private int field_13_fcMin;
        private int field_14_fcMac;

        /// <summary>
        /// Reads 32 bytes from offset to offset + 0x1f, so data must hold at least offset + 32
        /// bytes. Shorts take two bytes and ints four, in little-endian order.
        /// </summary>
        protected void fillFields(sbyte[] data, int offset)
        {
            field_1_wIdent = LittleEndian.getShort(data, offset + 0x0);
            field_2_nFib = LittleEndian.getShort(data, offset + 0x2);
            field_3_nProduct = LittleEndian.getShort(data, offset + 0x4);
            field_4_lid = LittleEndian.getShort(data, offset + 0x6);
            field_5_pnNext = LittleEndian.getShort(data, offset + 0x8);
            field_6_options = LittleEndian.getShort(data, offset + 0xa);
            field_7_nFibBack = LittleEndian.getShort(data, offset + 0xc);
            // lKey starts at 0xe and is not 4-byte aligned. It fills 0xe to 0x11, which is why
            // envr follows at 0x12.
            field_8_lKey = LittleEndian.getInt(data, offset + 0xe);
            // envr and history are single signed bytes, so they are copied directly with no
            // byte-order conversion.
            field_9_envr = data[offset + 0x12];
            field_10_history = data[offset + 0x13];
            field_11_chs = LittleEndian.getShort(data, offset + 0x14);
            field_12_chsTables = LittleEndian.getShort(data, offset + 0x16);
            field_13_fcMin = LittleEndian.getInt(data, offset + 0x18);
            field_14_fcMac = LittleEndian.getInt(data, offset + 0x1c);
        }

        /// <summary>
        /// Mirrors fillFields offset for offset, so a block read and then serialized unchanged
        /// gives the same 32 bytes. Any change to one method's layout must be made in the other as
        /// well.
        /// </summary>
        public void serialize(sbyte[] data, int offset)
        {
            LittleEndian.putShort(data, offset + 0x0, field_1_wIdent);
            LittleEndian.putShort(data, offset + 0x2, field_2_nFib);
            LittleEndian.putShort(data, offset + 0x4, field_3_nProduct);
            LittleEndian.putShort(data, offset + 0x6, field_4_lid);
            LittleEndian.putShort(data, offset + 0x8, field_5_pnNext);
            LittleEndian.putShort(data, offset + 0xa, field_6_options);
            LittleEndian.putShort(data, offset + 0xc, field_7_nFibBack);
            LittleEndian.putInt(data, offset + 0xe, field_8_lKey);
            data[offset + 0x12] = field_9_envr;
            data[offset + 0x13] = field_10_history;
            LittleEndian.putShort(data, offset + 0x14, field_11_chs);
            LittleEndian.putShort(data, offset + 0x16, field_12_chsTables);
            LittleEndian.putInt(data, offset + 0x18, field_13_fcMin);
            LittleEndian.putInt(data, offset + 0x1c, field_14_fcMac);
        }

        /// <summary>Size of the base block.</summary>
        public virtual int Size
        {
            // The last field, fcMac, is an int at 0x1c, so it ends at 0x20, which is 32.
            get { return 32; }
        }

        public virtual int getNFib()
        {
            return field_2_nFib;
        }

        public int NProduct
        {
            get { return field_3_nProduct; }
            // The cast keeps only the low 16 bits. For example, 65536 is stored as 0, and 40000
            // becomes negative.
            set { field_3_nProduct = (short) value; }
        }

        public bool FComplex
        {
            get { return fComplex.isSet(field_6_options); }
            // setBoolean changes only fComplex's bit. The result is cast back to short because the
            // options word is stored as 16 bits.
            set { field_6_options = (short) fComplex.setBoolean(field_6_options, value); }
        }

        public bool FWhichTblStm
        {
            get { return fWhichTblStm.isSet(field_6_options); }
            set { field_6_options = (short) fWhichTblStm.setBoolean(field_6_options, value); }
        }

        public int FcMin
        {
            get { return field_13_fcMin; }
            set { field_13_fcMin = value; }
        }

        public int FcMac
        {
            get { return field_14_fcMac; }
            set { field_14_fcMac = value; }
        }
    }
}
