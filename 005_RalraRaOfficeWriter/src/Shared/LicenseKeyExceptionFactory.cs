/*
 * Builds the LicenseKeyException for a method or class that needs the Enterprise edition.
 */
namespace RalraRa.OfficeWriter.Shared
{
    internal static class LicenseKeyExceptionFactory
    {
        public static LicenseKeyException CreateEnterpriseEdition(string methodOrClassName)
        {
            return new LicenseKeyException("The " + methodOrClassName + " is only available in the Enterprise edition.");
        }
    }
}
