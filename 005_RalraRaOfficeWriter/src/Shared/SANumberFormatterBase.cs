/*
 * Chooses a default format pattern for a number: scientific notation for very large or tiny
 * magnitudes, plain digits otherwise.
 */
using System;

namespace RalraRa.OfficeWriter.Shared
{
    abstract class SANumberFormatterBase
    {
        public static string getDefaultPatternFor(double aValue)
        {
            string result;

            // Zero is excluded and gets the plain pattern. 1E-16 and 2E15 get the scientific one,
            // and 0.5 gets up to 14 decimals.
            if (aValue < 1E-15 && aValue > -1E-15 && aValue != 0)
            {
                result = "0.##############E0";
            }
            else if (aValue >= 1E15 || aValue <= -1E15)
            {
                result = "0.##############E0";
            }
            else
            {
                result = "0.##############";
            }

            return result;
        }

        public static string getDefaultPatternFor(Int64 aValue)
        {
            string result;

            // The long is compared as a double. Below 1E15 in magnitude it prints as a whole
            // number.
            if (aValue >= 1E15 || aValue <= -1E15)
            {
                result = "0.##############E0";
            }
            else
            {
                result = "0";
            }

            return result;
        }

        protected SANumberFormatterBase() { }
    }
}
