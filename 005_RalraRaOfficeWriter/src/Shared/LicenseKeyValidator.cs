using System;

namespace RalraRa.OfficeWriter.Shared
{
    /**
         * This is a utility class that is used throughout the product to check if
         * we are dealing with a valid license key.
         */
    internal class LicenseKeyValidator
    {
        /**
         * Validates the key against the specified Product ID.
         * 
         * @param keyString The license to validate.
         * @param productNum The product this license is for.
         * @param majorVersion The Major version this license must be for.
         * 
         * @throws LicenseKeyException if the key they gave us is no good
         * @return The valid license that the user has provided us with
         */
        public static LicenseKey Validate(string keyString, LicenseKey.Product productId, int majorVersion)
        {
            // strip extra spaces off
            keyString = keyString.Trim();

            // if there are any spaces or tabs (usually in evals), truncate it
            keyString = keyString.Split((new[] { ' ', '\t' }), 2)[0];

            // Only the text before the first space or tab gets here, so anything after the key is
            // ignored. A null keyString has already thrown at Trim.
            LicenseKey key = LicenseKey.Decode(keyString);
            // if its not a key we recognize, its just not valid
            if (new HardCodedLicenseTable().ProvidesThisProduct(key.ProductId, key.MajorVersion, productId, majorVersion) == false)
            {
                throw LicenseKeyException.createGeneral("No valid license key found.\n");
            }

            // this is a check on the date -- if the license key they are using is an eval and
            // today lies more than a day outside its creation and expiry dates, the license
            // is no longer valid.

            if ((key.KeyType == LicenseKey.Evaluation.Eval) &&
                (HasExpired(key)))
            {
                throw LicenseKeyException.createEvalExpired("Evaluation license key has expired.\n");
            }

            return key;
        }

        /// <summary>
        /// Allows one day either side. With CreatedDate 10 March and ExpireDate 9 April, the key
        /// holds from 9 March to 10 April inclusive.
        /// </summary>
        private static bool HasExpired(LicenseKey key)
        {
            DateTime lower = key.CreatedDate.AddDays(-1);
            DateTime upper = key.ExpireDate.AddDays(1);
            if (DateTime.Today < lower || DateTime.Today > upper)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike Validate, the key is not trimmed and expiry is checked first. An exact product
        /// and version match skips the table lookup.
        /// </summary>
        public static void ValidatePackage(string key, LicenseKey.Product product, int version, ILicenseTable table)
        {
            LicenseKey licenseKey = LicenseKey.Decode(key);
            if ((licenseKey.KeyType == LicenseKey.Evaluation.Eval) && (HasExpired(licenseKey)))
            {
                throw LicenseKeyException.createEvalExpired("Evaluation license key has expired.\n");
            }
            if (product == licenseKey.ProductId && version == licenseKey.MajorVersion)
            {
                return;
            }
            ProductDescription[] provided = table.findProducts(product, version);
            for (int i = 0; i < provided.Length; i++)
            {
                if (provided[i].ProductID == licenseKey.ProductId && provided[i].Version == licenseKey.MajorVersion)
                {
                    return;
                }
            }
            throw LicenseKeyException.createGeneral("No valid license key found.\n");
        }
    }
}
