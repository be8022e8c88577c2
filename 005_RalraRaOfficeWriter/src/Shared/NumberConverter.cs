using System;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Converts measurements to whole units by dropping the fraction (toward zero); callers that
    /// want the nearest unit add half a unit first, e.g. FontModelImpl's (points + 0.25) / 0.5.
    /// </summary>
    internal static class NumberConverter
    {
        public static int FloatToInt(float aValue)
        {
            return (int)aValue;
        }

        public static int DoubleToInt(double aValue)
        {
            return (int)aValue;
        }

        public static long DoubleToLong(double aValue)
        {
            return (long)aValue;
        }
    }
}
