namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Which products a key provides: a key for a product provides that product at the same
    /// version; an OfficeWriter or Reporting Services key also provides ExcelWriter and WordWriter
    /// of its platform.
    /// </summary>
    internal class HardCodedLicenseTable : ALicenseTable
    {
        public override ProductDescription[] findProducts(LicenseKey.Product aProduct, int aVersion)
        {
            switch (aProduct)
            {
                case LicenseKey.Product.OfficeWriterWindows:
                case LicenseKey.Product.ReportingServicesWindows:
                    return new ProductDescription[]
                    {
                        new ProductDescription(aProduct, aVersion),
                        new ProductDescription(LicenseKey.Product.ExcelWriterWindows, aVersion),
                        new ProductDescription(LicenseKey.Product.WordWriterWindows, aVersion)
                    };
                case LicenseKey.Product.OfficeWriterJava:
                    return new ProductDescription[]
                    {
                        new ProductDescription(aProduct, aVersion),
                        new ProductDescription(LicenseKey.Product.ExcelWriterJava, aVersion),
                        new ProductDescription(LicenseKey.Product.WordWriterJava, aVersion)
                    };
                default:
                    return new ProductDescription[] { new ProductDescription(aProduct, aVersion) };
            }
        }
    }
}
