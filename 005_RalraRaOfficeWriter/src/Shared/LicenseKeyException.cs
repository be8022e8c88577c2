using System;
using RalraRa.OfficeWriter.WordWriter;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A licence key is missing, malformed, for another product, expired or in use by another
    /// thread. The general case (no usable key) carries "General license key exception" in its
    /// message, which callers use to tell a missing licence apart from other failures.
    /// </summary>
    public class LicenseKeyException : Exception
    {
        public const string GeneralPrefix = "General license key exception: ";
        public const string InvalidKeyPrefix = "Invalid license key: ";
        public const string EvalExpiredPrefix = "Evaluation license key exception: ";

        public LicenseKeyException(string message) : base(message) { }

        /// <summary>No usable key: none installed, none readable, or none for this product.</summary>
        internal static LicenseKeyException createGeneral(string message)
        {
            return new LicenseKeyException(GeneralPrefix + message);
        }

        /// <summary>The general case, under the name the PowerPointWriter key readers use.</summary>
        internal static LicenseKeyException Create(string message)
        {
            return createGeneral(message);
        }

        /// <summary>The key string does not decode to a well-formed key.</summary>
        internal static LicenseKeyException createInvalidKey(string message)
        {
            return new LicenseKeyException(InvalidKeyPrefix + message);
        }

        internal static LicenseKeyException createEvalExpired(string message)
        {
            return new LicenseKeyException(EvalExpiredPrefix + message);
        }

        /// <summary>A single-threaded edition is already in use by another thread.</summary>
        internal static LicenseKeyException CreateSingleThreadException()
        {
            return new LicenseKeyException(StringResource.MultithreadedUseError);
        }
    }
}
