/*
 * Feeds license keys to LicenseKeyValidator.Validate and checks that each one is rejected with a
 * LicenseKeyException whose message names the failing step. One theory covers keys whose shape is
 * wrong and expects the invalid-key prefix on the message. The other covers keys that pass the
 * shape check but fail a later check.
 */
using RalraRa.OfficeWriter.Shared;
using Xunit;

namespace RalraRa.OfficeWriter.Tests
{
    public class SharedLicenseTests
    {
        /// <summary>
        /// Each case breaks the key's shape in a different way, and the message must carry both the
        /// shared prefix and that case's reason.
        /// </summary>
        [Theory]
        [InlineData("ABCDEF-GHJK-LMNP-QRSTUV-W", "format is out of range")]
        [InlineData("ABCDEFG-HJK-LMNP-QRSTUV", "Invalid license key format")]
        [InlineData("abcdef-ghjk-lmnp-qrstuv", "data is improperly formatted")]
        public void MalformedKeysAreRejected(string key, string reason)
        {
            LicenseKeyException e = Assert.Throws<LicenseKeyException>(
                () => LicenseKeyValidator.Validate(key, LicenseKey.Product.WordWriterWindows, 8));
            Assert.Contains(reason, e.Message);
            Assert.StartsWith(LicenseKeyException.InvalidKeyPrefix, e.Message);
        }

        /// <summary>
        /// Here the whole message is matched from its start, because the second reason begins with
        /// a general-exception text and not with the invalid-key prefix.
        /// </summary>
        [Theory]
        [InlineData("AJAAAA-AAAA-AAAA-AAAAAA", "Invalid license key: CRC does not match")]             // layout 3, wrong check bits
        [InlineData("AAAAAA-AAAA-AAAA-AAAAAA", "General license key exception: No valid license key")] // decodes, but for no product
        public void WellFormedKeysThatAreNotValidAreRejected(string key, string reason)
        {
            LicenseKeyException e = Assert.Throws<LicenseKeyException>(
                () => LicenseKeyValidator.Validate(key, LicenseKey.Product.WordWriterWindows, 8));
            Assert.StartsWith(reason, e.Message);
        }
    }
}
