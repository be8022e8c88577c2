/*
 * Exception for units that are not allowed; it passes a sentence naming the units to
 * ArgumentOutOfRangeException.
 */
using System;

namespace RalraRa.OfficeWriter.WordWriter.UnitsUtilities
{
    internal class IllegalUnitsException : ArgumentOutOfRangeException
    {
        public IllegalUnitsException(string unitsName) : base(unitsName + " is not an allowed type of units")
        {
        }
    }
}
