/*
 * Clamps an integer into min..max, so Between(15, 0, 10) gives 10 and Between(-3, 0, 10) gives 0.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.XmlModel
{
    internal static class Utility
    {
        /// <summary>Clamps value into min..max.</summary>
        internal static int Between(int value, int min, int max)
        {
            return value < min ? min : (value > max ? max : value);
        }
    }
}
