/*
 * Builds a local-machine registry path from the product name and version, then reads its PAK
 * value. ReadRegistryKey returns null when either the key or the value is absent. GetProductKey
 * turns that case, and any other error, into a LicenseKeyException.
 */
using System;
using Microsoft.Win32;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Reads the product key from the local machine registry.
    /// </summary>
    internal class RegistryKeySource : KeySourceBase, IKeySource
    {
        private string registryPath;

        public RegistryKeySource(string productName, int version)
        {
            // For example, product name "X" with version 4 gives a path ending in "Licenses\X
            // v4.x".
            registryPath = string.Format("SOFTWARE\\RalraRa\\OfficeWriter\\Licenses\\{0} v{1}.x", productName, version);
        }

        public override string GetProductKey()
        {
            string key;
            try
            {
                // As in the config source, the null case's exception is caught by the catch below
                // and rethrown with the "Error retrieving product key: " prefix.
                if ((key = ReadRegistryKey()) == null)
                    throw LicenseKeyException.Create("Product key not installed");
            }
            catch (Exception error)
            {
                string se = "Error retrieving product key: " + error.Message;
                throw LicenseKeyException.Create(se);
            }

            return key;
        }

        public string ReadRegistryKey()
        {
            // Opened read-only; a missing key gives null rather than an exception.
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(registryPath, false);
            if (registryKey == null)
                return null;

            object value = registryKey.GetValue("PAK");
            registryKey.Close();

            if (value == null)
                return null;

            // Non-string registry values are returned in their ToString form.
            return value.ToString();
        }
    }
}
