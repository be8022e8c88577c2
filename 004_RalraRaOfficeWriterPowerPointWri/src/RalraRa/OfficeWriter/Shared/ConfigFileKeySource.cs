/*
 * Reads the product key from the application's appSettings, under an entry name that
 * ProductKeyHelper derives from the stored KeyConfig. ReadConfigKey returns null when the entry is
 * absent. GetProductKey turns that case, and any other error, into a LicenseKeyException.
 */
using System;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Reads the product key from the .config file.
    /// </summary>
    internal class ConfigFileKeySource : KeySourceBase, IKeySource
    {
        private ProductKeyHelper.KeyConfig config;

        public ConfigFileKeySource(ProductKeyHelper.KeyConfig config)
        {
            this.config = config;
        }

        public override string GetProductKey()
        {
            string key;
            try
            {
                // A null key throws inside the try, so the catch below also catches that exception
                // and re-creates it with the "Error retrieving product key: " prefix.
                if ((key = ReadConfigKey()) == null)
                    throw LicenseKeyException.Create("Product key not installed");
            }

            catch (Exception error)
            {
                string se = "Error retrieving product key: " + error.Message;
                throw LicenseKeyException.Create(se);
            }

            return key;
        }

        /// <summary>
        /// Get key from .config
        /// </summary>
        /// <returns></returns>
        public string ReadConfigKey()
        {
            string configKeyField = ProductKeyHelper.GetConfigKeyName(config);

            // A null entry name stops the lookup with a plain Exception, before appSettings is
            // read.
            if (configKeyField == null)
                throw new Exception("Error reading license key from configuration file. Unknown Product");

            // The AppSettings indexer returns null when no entry has this name.
            return System.Configuration.ConfigurationManager.AppSettings[configKeyField];
        }
    }
}
