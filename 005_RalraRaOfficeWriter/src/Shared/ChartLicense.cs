using System;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Common interface for Product-specific license tables.
    /// </summary>
    internal abstract class ILicenseTable
    {
        /// <summary>
        /// test if the state of this license table indicates the given product/version
        /// </summary>
        public abstract ProductDescription[] findProducts(LicenseKey.Product aProduct, int aVersion);

        /// <summary>
        /// test if the state of this license table indicates the given product/version
        /// can provide the required product/version
        /// </summary>
        public abstract bool ProvidesThisProduct(LicenseKey.Product aProduct, int aVersion,
                                    LicenseKey.Product aDesiredProduct, int aDesiredVersion);
    }

    /// <summary>
    /// helper class to associate enum and int version
    /// </summary>
    internal class ProductDescription
    {
        private LicenseKey.Product mProductID;
        /// <summary> Gets/sets Product associated with license.
        /// 
        /// </summary>
        public virtual LicenseKey.Product ProductID
        {
            get { return mProductID; }
            set { mProductID = value; }
        }
        private int mVersion;
        /// <summary> Gets/sets Major version of Product from license.
        /// 
        /// </summary>
        public virtual int Version
        {
            get { return mVersion; }
            set { mVersion = value; }
        }

        /// <summary> Constructor
        /// 
        /// </summary>
        /// <param name="aProduct">product enum
        /// </param>
        /// <param name="aVersion">version number associated with License
        /// 
        /// </param>
        public ProductDescription(LicenseKey.Product aProduct, int aVersion)
        {
            mProductID = aProduct;
            mVersion = aVersion;
        }
    }
}
