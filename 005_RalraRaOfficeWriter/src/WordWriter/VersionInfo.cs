using System;
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// Build and version details for this release.
    /// </summary>
    /// <remarks>
    /// IMPORTANT: The values in this class are populated from a value
    /// file that is supplied by the build process and are inserted
    /// automatically at build time. Do NOT manually alter the default
    /// values, these defaults will never be used for a release build.
    /// </remarks>
    internal class VersionInfo
    {
        /// <summary>
        /// The name of the product.
        /// </summary>
        /// <value>The value must match those in RalraRa.OfficeWriter.Shared.LicenseKey.Product</value>
        public const Shared.LicenseKey.Product Product = Shared.LicenseKey.Product.WordWriterWindows;
        /// <summary>
        /// The platform details for the product.
        /// </summary>
        public const Shared.LicenseKey.Platform Platform = Shared.LicenseKey.Platform.Windows;

        /// <summary>
        /// The product name without platform information.
        /// </summary>
        public static readonly string PRODUCT_NAME = Shared.LicenseKey.GetProductName(Product);

        /// <summary>
        /// Major version for release.
        /// </summary>
        public const string PRODUCT_MAJOR_VERSION = "8";
        /// <summary>
        /// Minor version for release.
        /// </summary>
        public const string PRODUCT_MINOR_VERSION = "3";
        /// <summary>
        /// Revision number.
        /// </summary>
        public const string PRODUCT_REVISION = "0";
        /// <summary>
        /// Build number.
        /// </summary>
        public const string PRODUCT_BUILD = "1855";
        /// <summary>
        /// Build timestamp.
        /// </summary>
        public const string PRODUCT_BUILD_TIMESTAMP = "10182012-163713";
        /// <summary>
        /// Machine that built the component.
        /// </summary>
        public const string PRODUCT_BUILD_MACHINE = "BUILDHOST.example";
        /// <summary>
        /// Description of the machine that build the component. Optional.
        /// </summary>
        public const string PRODUCT_BUILD_COMMENT = "";

        /// <summary>
        /// The version string for this release.
        /// </summary>
        public static string Version
        {
            get
            {
                // Built as "RalraRa." plus the product name, then an optional edition, then the
                // version and build details.
                string vs = "RalraRa.";
                // Append the product name
                vs += PRODUCT_NAME;
                // Find the product edition in the license key (if any)
                Shared.LicenseReader reader = new Shared.RegistryLicenseReader(Shared.LicenseKey.GetProductName(Product), Convert.ToInt32(PRODUCT_MAJOR_VERSION));
                // A missing or unreadable licence key is not an error here. The edition part is
                // simply left out and the version text is still returned.
                try
                {
                    string keyStr = reader.KeyString;
                    Shared.LicenseKey key = Shared.LicenseKey.Decode(keyStr);
                    string productEditionName = Shared.LicenseKey.GetProductEditionName(key.ProductEdition);

                    vs += " " + productEditionName;
                    // Only evaluation keys add the word "Evaluation" after the edition name.
                    if (key.KeyType == Shared.LicenseKey.Evaluation.Eval)
                    {
                        vs += " Evaluation";
                    }
                }
                catch (Shared.LicenseKeyException)
                {
                }
                // Append the version information
                vs += " " + PRODUCT_MAJOR_VERSION + "." + PRODUCT_MINOR_VERSION + "." + PRODUCT_REVISION + "." + PRODUCT_BUILD + " (" + PRODUCT_BUILD_TIMESTAMP + "-" + PRODUCT_BUILD_MACHINE + ")";
                // For example, "RalraRa.<name> <edition> 8.3.0.1855 (<timestamp>-<machine>)".
                return vs;
            }
        }
    }
}
