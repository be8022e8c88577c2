using System.IO;
using System.Web;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.PowerPointWriter
{
    /// <summary>
    /// Opens a presentation holding data markers (%%=Source.Field), binds values to them, merges
    /// them and saves the result. Processing needs an installed product key.
    /// </summary>
    public sealed class PowerPointTemplate
    {
        // the product's major version, as in WordWriter's VersionInfo
        internal const int MajorVersion = 8;
        private readonly TemplateProcessor processor = new TemplateProcessor();

        public PowerPointTemplate()
        {
        }

        public void Open(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                processor.Open(stream);
        }

        public DataBindingProperties CreateDataBindingProperties()
        {
            return new DataBindingProperties();
        }

        public void BindData(object[] values, string[] names, string dataSourceName, DataBindingProperties properties)
        {
            processor.BindData(values, names, dataSourceName);
        }

        public void Process()
        {
            CheckLicenseKey();
            processor.Process();
        }

        public void Save(HttpResponse response, string fileName, bool openInBrowser)
        {
            processor.Save(response, fileName, openInBrowser);
        }

        /// <summary>
        /// The key comes from the registry or the .config file and must be valid for this product
        /// and version; otherwise LicenseKeyException.
        /// </summary>
        private static void CheckLicenseKey()
        {
            LicenseKey.Product product = LicenseKey.Product.OfficeWriterWindows;
            string key = new LicenseKeyResolver(LicenseKey.GetProductName(product), MajorVersion, ProductKeyHelper.KeyConfig.PowerPointWriter).GetProductKey();
            LicenseKeyValidator.Validate(key, product, MajorVersion);
        }
    }
}
