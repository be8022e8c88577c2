namespace RalraRa.DesignerShared.Utilities
{
    /// <summary>
    /// Text helpers for the designers.
    /// </summary>
    internal static class StringUtilities
    {
        /// <summary>True when the text is null, empty or only white space.</summary>
        internal static bool IsBlank(string text)
        {
            return string.IsNullOrWhiteSpace(text);
        }
    }
}
