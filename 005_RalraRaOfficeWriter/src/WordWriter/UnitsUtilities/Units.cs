namespace RalraRa.OfficeWriter.WordWriter.UnitsUtilities
{
    /// <summary>The units of a preferred width (ftsWidth): none, automatic, fiftieths of a percent, twips.</summary>
    internal enum Units
    {
        Null = 0,
        Auto = 1,
        Percent = 2,
        Twips = 3
    }

    internal static class Utilities
    {
        /// <summary>The exception for a units value that is not defined (invalid) or not allowed here (illegal).</summary>
        public static System.Exception IllegalOrInvalidUnits(Units units)
        {
            if (System.Enum.IsDefined(typeof(Units), units))
            {
                return new IllegalUnitsException(units.ToString());
            }
            return new InvalidUnitsException(units);
        }
    }
}
