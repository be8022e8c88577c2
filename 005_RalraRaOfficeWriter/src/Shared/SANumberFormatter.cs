using System.Globalization;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Formats merge field numbers with the field's numeric picture (a .NET custom numeric format,
    /// which follows the same #, 0, comma and period rules) in the culture of the property bag.
    /// Without a picture, the default pattern of the value is used.
    /// </summary>
    internal sealed class SANumberFormatter : SANumberFormatterBase
    {
        private SANumberFormatter() { }

        public static string format(double aValue, string aPattern, WordWriterPropertyBag aPropertyBag)
        {
            if (string.IsNullOrEmpty(aPattern))
                aPattern = getDefaultPatternFor(aValue);
            return aValue.ToString(aPattern, culture(aPropertyBag));
        }

        public static string format(long aValue, string aPattern, WordWriterPropertyBag aPropertyBag)
        {
            if (string.IsNullOrEmpty(aPattern))
                aPattern = getDefaultPatternFor(aValue);
            return aValue.ToString(aPattern, culture(aPropertyBag));
        }

        private static CultureInfo culture(WordWriterPropertyBag aPropertyBag)
        {
            return aPropertyBag == null ? CultureInfo.CurrentCulture : aPropertyBag.CultureInfo;
        }
    }
}
