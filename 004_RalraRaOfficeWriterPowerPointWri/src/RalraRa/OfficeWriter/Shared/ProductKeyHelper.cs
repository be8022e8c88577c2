namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Names of the appSettings entries that hold each product's key.
    /// </summary>
    internal static class ProductKeyHelper
    {
        internal enum KeyConfig
        {
            PowerPointWriter
        }

        /// <summary>
        /// Returns null for a product without an entry.
        /// </summary>
        public static string GetConfigKeyName(KeyConfig config)
        {
            switch (config)
            {
                case KeyConfig.PowerPointWriter:
                    return "RalraRa.OfficeWriter.PowerPointWriter.LicenseKey";
                default:
                    return null;
            }
        }
    }
}
