/*
 * Tests that check zip and macro detection on raw bytes, and how connection strings are parsed.
 * Package builds a minimal OOXML package in memory. The package holds a content-types part whose
 * override for /xl/workbook.xml carries the content type passed in, plus an empty workbook part.
 * The tests decide macro versus plain by that content type alone. A connection's Provider and
 * UseIntegratedSecurity come only from its connect string and the provider name given to the
 * constructor.
 */
using System.IO;
using System.Text;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using RalraRa.DesignerShared;
using Xunit;

namespace RalraRa.DesignerShared.Tests
{
    public class FileAndConnectionTests
    {
        private const string MacroContentType = "application/vnd.ms-excel.sheet.macroEnabled.main+xml";

        /// <summary>An OOXML package whose workbook part has the given content type.</summary>
        private static byte[] Package(string workbookContentType)
        {
            var stream = new MemoryStream();
            // IsStreamOwner = false leaves the MemoryStream open when the zip is disposed.
            // Disposing writes the archive's central directory, so ToArray must run after the
            // using block to get a complete zip.
            using (var zip = new ZipOutputStream(stream) { IsStreamOwner = false })
            {
                zip.PutNextEntry(new ZipEntry("[Content_Types].xml"));
                // The workbook content type is spliced straight into the Override element, so the
                // test controls the one value IsBytesMacro compares against.
                byte[] types = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">" +
                    "<Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"" + workbookContentType + "\"/></Types>");
                zip.Write(types, 0, types.Length);
                zip.PutNextEntry(new ZipEntry("xl/workbook.xml"));
                byte[] workbook = Encoding.UTF8.GetBytes("<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"/>");
                zip.Write(workbook, 0, workbook.Length);
            }
            return stream.ToArray();
        }

        [Fact]
        public void MacroPackagesAreToldApartFromPlainWorkbooks()
        {
            byte[] xlsx = Package("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml");
            byte[] xlsm = Package(MacroContentType);

            Assert.True(FileUtilities.IsZipFile(xlsx));
            // The same package passes IsZipFile but is not a macro package, because its override
            // differs from MacroContentType.
            Assert.False(FileUtilities.IsBytesMacro(xlsx, MacroContentType));
            Assert.True(FileUtilities.IsBytesMacro(xlsm, MacroContentType));
        }

        [Fact]
        public void FileThatIsNoPackageFailsAsXml()
        {
            // The text starts with the two letters of a zip signature but is no archive.
            // IsBytesMacro is expected to fail while parsing, throwing XmlException rather than
            // returning false.
            byte[] doc = Encoding.ASCII.GetBytes("PK but no zip at all, like an old .xls");

            Assert.Throws<XmlException>(() => FileUtilities.IsBytesMacro(doc, MacroContentType));
            // These four bytes don't begin with a zip signature, so IsZipFile is expected to
            // return false.
            Assert.False(FileUtilities.IsZipFile(new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }));
        }

        [Fact]
        public void ConnectionReadsProviderAndIntegratedSecurity()
        {
            // The Provider key has a version suffix, and the test expects Provider to be reported
            // without it.
            var oleDb = new Connection("c", "ODBC", "Provider=SQLOLEDB.1;Trusted_Connection=Yes;Data Source=db");
            // With no Provider key, the test expects the name passed to the constructor.
            // Trusted_Connection=No is expected to turn integrated security off.
            var plain = new Connection("c", "ODBC", "DSN=Sales;Trusted_Connection=No;UID=sa");

            Assert.Equal("SQLOLEDB", oleDb.Provider);
            Assert.True(oleDb.UseIntegratedSecurity);
            Assert.Equal("ODBC", plain.Provider);
            Assert.False(plain.UseIntegratedSecurity);
        }
    }
}
