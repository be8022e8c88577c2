/*
 * Returns the first non-empty key from the registry reader, falling back to the config file
 * reader, and throws LicenseKeyException when neither source yields one.
 */
namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Looks for the product key first in the registry, then in the .config file.
    /// </summary>
    internal class LicenseKeyResolver : KeySourceBase, IKeySource
    {
        private string productName;
        private int version;
        private ProductKeyHelper.KeyConfig config;

        public LicenseKeyResolver(string productName, int version, ProductKeyHelper.KeyConfig config)
        {
            this.productName = productName;
            this.version = version;
            this.config = config;
        }

        public override string GetProductKey()
        {
            // Null and empty both count as missing, so an empty registry value falls through to
            // the config file.
            string key = new RegistryKeySource(productName, version).ReadRegistryKey();
            if (!string.IsNullOrEmpty(key))
                return key;

            // Exceptions from ReadConfigKey, such as the one raised for an unknown KeyConfig, are
            // not caught here and pass through unchanged.
            key = new ConfigFileKeySource(config).ReadConfigKey();
            if (!string.IsNullOrEmpty(key))
                return key;

            throw LicenseKeyException.Create("Product key not installed");
        }
    }
}
