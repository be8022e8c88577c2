using System;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Rounds measurements to whole units, halves away from zero.
    /// </summary>
    internal static class NumberConverter
    {
        public static int FloatToInt(float aValue)
        {
            return (int)Math.Round(aValue, MidpointRounding.AwayFromZero);
        }

        public static int DoubleToInt(double aValue)
        {
            return (int)Math.Round(aValue, MidpointRounding.AwayFromZero);
        }

        public static long DoubleToLong(double aValue)
        {
            return (long)Math.Round(aValue, MidpointRounding.AwayFromZero);
        }
    }
}
