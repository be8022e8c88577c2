namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A group of bits inside an int or short, given by its mask. Values are read and written
    /// shifted down to bit 0 of the mask.
    /// </summary>
    internal class BitField
    {
        private readonly int _mask;
        private readonly int _shift;

        public BitField(int mask)
        {
            _mask = mask;
            _shift = BitFieldInt16.shift(mask);
        }

        public int getValue(int holder)
        {
            return (int)((uint)(holder & _mask) >> _shift);
        }

        public int getValue(short holder)
        {
            return getValue(holder & 0xFFFF);
        }

        public bool isSet(int holder)
        {
            return (holder & _mask) != 0;
        }

        public bool isSet(short holder)
        {
            return isSet(holder & 0xFFFF);
        }

        public int setValue(int holder, int value)
        {
            return (holder & ~_mask) | ((value << _shift) & _mask);
        }

        public short setValue(short holder, int value)
        {
            return unchecked((short)setValue(holder & 0xFFFF, value));
        }

        public int setBoolean(int holder, bool flag)
        {
            return flag ? (holder | _mask) : (holder & ~_mask);
        }

        public short setBoolean(short holder, bool flag)
        {
            return unchecked((short)setBoolean(holder & 0xFFFF, flag));
        }
    }
}
