/*
 * Byte and file helpers for Office Open XML packages. They check for the zip signature, open an
 * archive from memory to test its content-types part for a macro-enabled type, pull XML parts out
 * of a zip, pick a free temp file name, and read files that another process holds open.
 * IsBytesMacro builds on ExtractXmlDocument, which in turn builds on ExtractXmlReader.
 */
using System;
using System.IO;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;

namespace RalraRa.DesignerShared
{
    public static class FileUtilities
    {
        #region Publics

        public static bool IsZipFile(byte[] bytes)
        {
            if (bytes == null || bytes.Length < 2)
            {
                return false;
            }

            // Zip archives start with the bytes 'P' and 'K', so only the first two bytes are
            // checked; passing this test does not confirm that the archive is valid.
            return (bytes[0] == (int)'P' && bytes[1] == (int)'K');
        }

        public static bool IsBytesMacro(byte[] bytes, string macroEnabledContType)
        {
            Stream inputStream = new MemoryStream(bytes);
            ZipFile zipArchive;
            // Load failures are rethrown as XmlException with the original as the inner exception,
            // so callers handle a single exception type for a bad package.
            try
            {
                zipArchive = (new ZipFile(inputStream));
            }
            catch (IOException e)
            {
                throw new XmlException("Couldn't load zip file", e);
            }
            catch (ZipException e)
            {
                throw new XmlException("Couldn't load zip file", e);
            }
            var contTypes = ExtractXmlDocument(zipArchive, zipArchive.GetEntry(ContentTypesFile));
            // This is a plain substring test on the raw XML, so the type matches wherever it
            // appears in the document.
            return contTypes.InnerXml.Contains(macroEnabledContType);
        }

        public static XmlDocument ExtractXmlDocument(ZipFile archive, ZipEntry entry)
        {
            XmlDocument document = new XmlDocument();
            document.Load(ExtractXmlReader(archive, entry));
            return document;
        }

        public static XmlReader ExtractXmlReader(ZipFile archive, ZipEntry entry)
        {
            // Directory entries have no content to parse as XML.
            if (entry.IsDirectory)
            {
                throw new ArgumentException("Parameter 'entry' must be an XML file inside the archive.");
            }
            var stream = archive.GetInputStream(entry.ZipFileIndex);
            return XmlReader.Create(stream);
        }

        /// <summary>
        /// Returns a path in the temp folder and deletes an existing file of that name when it can.
        /// When the delete throws, it tries name_1, name_2 and so on. For report and .xlsx with a
        /// locked report.xlsx, the result is report_1.xlsx.
        /// </summary>
        public static string GetUniqueTempFilePath(string fileName, string extension)
        {
            fileName = Path.GetTempPath() + fileName;
            int i = 0;

            string tempFile = fileName + extension;

            do
            {
                try
                {
                    if (i > 0)
                    {
                        tempFile = fileName + "_" + i + extension;
                    }
                    if (File.Exists(tempFile))
                    {
                        File.Delete(tempFile);
                    }
                }
                catch (Exception)
                {
                    i++;
                }
            } while (File.Exists(tempFile));

            return tempFile;
        }

        public static Byte[] ReadFileInUseByExcel(string path)
        {
            // FileShare.ReadWrite allows opening a file that another process has open for writing,
            // which a default read-only share would refuse.
            using (var inputStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                byte[] buffer = new byte[1024 * 16];
                using (var outputStream = new MemoryStream())
                {
                    int bytesRead;
                    while ((bytesRead = inputStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        outputStream.Write(buffer, 0, bytesRead);
                    }                    
                    return outputStream.ToArray();
                }
            }
        }

        public static Byte[] ReadFileInUse(string path)
        {
            using (var inputStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                byte[] buffer = new byte[1024 * 16];
                using (var outputStream = new MemoryStream())
                {
                    int bytesRead;
                    while ((bytesRead = inputStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        outputStream.Write(buffer, 0, bytesRead);
                    }
                    return outputStream.ToArray();
                }
            }
        }        

        #endregion

        #region OOXml Helpers

        private const string ContentTypesFile = "[Content_Types].xml";

        #endregion
    }
}
