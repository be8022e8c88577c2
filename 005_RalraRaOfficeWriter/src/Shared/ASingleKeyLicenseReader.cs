using System;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Base class for a license reader that processes an OfficeWriter product
    /// license with a single license key.
    /// </summary>
    internal abstract class ASingleKeyLicenseReader : LicenseReader
    {
        /// <summary>
        /// The license key string.
        /// </summary>
        public abstract String KeyString { get; }

        /// <summary>
        /// Gets the array of license key strings, holding <see cref="KeyString"/>.
        /// </summary>
        /// <returns>the array of license key strings</returns>
        public virtual string[] Keys
        {
            get
            {
                return new String[] { KeyString };
            }
        }
    }
}
