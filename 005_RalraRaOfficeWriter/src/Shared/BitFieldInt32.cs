namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Reads and writes the bits of a 32-bit value selected by a mask; values are shifted down to
    /// the mask's lowest bit.
    /// </summary>
    internal static class BitFieldInt32
    {
        public static int getValue(int aValue, int aMask)
        {
            return (int)((uint)(aValue & aMask) >> BitFieldInt16.shift(aMask));
        }

        /// <summary>aValue with the masked bits replaced by aNewValue.</summary>
        public static int putValue(int aValue, int aMask, int aNewValue)
        {
            return (aValue & ~aMask) | ((aNewValue << BitFieldInt16.shift(aMask)) & aMask);
        }
    }
}
