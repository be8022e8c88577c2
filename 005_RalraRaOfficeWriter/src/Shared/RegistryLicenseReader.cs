using System;
using Microsoft.Win32;
using RalraRa.OfficeWriter.WordWriter;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Reads the installed product key of a product and major version from the local machine
    /// registry: the value PAK of SOFTWARE\RalraRa\OfficeWriter\Licenses\{product} v{version}.x.
    /// Without an installed key, KeyString throws a general LicenseKeyException.
    /// </summary>
    internal class RegistryLicenseReader : ASingleKeyLicenseReader
    {
        private readonly string mRegistryPath;

        public RegistryLicenseReader(string productName, int majorVersion)
        {
            mRegistryPath = string.Format("SOFTWARE\\RalraRa\\OfficeWriter\\Licenses\\{0} v{1}.x", productName, majorVersion);
        }

        public override string KeyString
        {
            get
            {
                object value;
                try
                {
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(mRegistryPath, false))
                    {
                        value = key == null ? null : key.GetValue("PAK");
                    }
                }
                catch (Exception e)
                {
                    throw LicenseKeyException.createGeneral(StringResource.LicenseRetrieveError + e.Message);
                }
                if (value == null)
                    throw LicenseKeyException.createGeneral(StringResource.LicenseRetrieveError + "Product key not installed");
                return value.ToString();
            }
        }
    }
}
