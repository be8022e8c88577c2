namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Reads and writes the bits of a 16-bit value selected by a mask; values are shifted down to
    /// the mask's lowest bit.
    /// </summary>
    internal class BitFieldInt16
    {
        protected BitFieldInt16() { }

        public static int getValue(int aValue, int aMask)
        {
            return (aValue & aMask & 0xFFFF) >> shift(aMask);
        }

        /// <summary>aValue with the masked bits replaced by aNewValue.</summary>
        public static int putValue(int aValue, int aMask, int aNewValue)
        {
            return ((aValue & ~aMask) | ((aNewValue << shift(aMask)) & aMask)) & 0xFFFF;
        }

        internal static int shift(int aMask)
        {
            int shift = 0;
            while (aMask != 0 && ((aMask >> shift) & 1) == 0)
                shift++;
            return shift;
        }
    }
}
