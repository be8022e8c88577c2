// Part of the Office stand-in (see Excel.cs, Word.cs): the files the stand-in Excel and Word save. A workbook or
// document is a set of XML parts; the Open XML formats (.xlsx, .xlsm, .docx, .docm) keep them in a zip package,
// the older binary formats (.xls, .doc) are written as one flat XML package instead, so they are no zip either.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop
{
    internal static class Package
    {
        private static readonly XNamespace Pkg = "http://schemas.microsoft.com/office/2006/xmlPackage";

        internal static byte[] Write(IDictionary<string, XElement> parts, bool flat)
        {
            var stream = new MemoryStream();
            if (flat)
            {
                new XElement(Pkg + "package", new XAttribute(XNamespace.Xmlns + "pkg", Pkg.NamespaceName),
                    parts.Select(p => new XElement(Pkg + "part", new XAttribute(Pkg + "name", "/" + p.Key), new XElement(Pkg + "xmlData", p.Value)))).Save(stream);
                return stream.ToArray();
            }
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create))
            {
                foreach (var part in parts)
                {
                    using (var writer = new StreamWriter(zip.CreateEntry(part.Key).Open()))
                        new XDocument(part.Value).Save(writer);
                }
            }
            return stream.ToArray();
        }

        internal static Dictionary<string, XElement> Read(byte[] bytes)
        {
            if (bytes.Length < 2 || bytes[0] != 'P' || bytes[1] != 'K')
            {
                return XElement.Load(new MemoryStream(bytes)).Elements(Pkg + "part")
                    .ToDictionary(p => ((string)p.Attribute(Pkg + "name")).TrimStart('/'), p => p.Element(Pkg + "xmlData").Elements().First());
            }
            var parts = new Dictionary<string, XElement>();
            using (var zip = new ZipArchive(new MemoryStream(bytes), ZipArchiveMode.Read))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    using (Stream s = entry.Open())
                        parts[entry.FullName] = XElement.Load(s);
                }
            }
            return parts;
        }
    }
}
