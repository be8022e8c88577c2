/*
 * The helpers build each test's package from strings. Run, SimpleField and ComplexField produce
 * WordprocessingML runs and the two field forms. Document wraps a body with a sectPr that can
 * reference a header, and Package zips the parts with content types and relationships in a chosen
 * order. Orders supplies a three-row repeat block called Orders and a one-row Customer source.
 * Save runs Open, Process and Save in sequence, and Process returns every saved part decoded as
 * strict UTF-8.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate;
using Xunit;

namespace RalraRa.OfficeWriter.Tests
{
    /// <summary>
    /// The .docx template engine (XmlTemplate), called beneath the licence check: a small package
    /// is written here, opened, bound to data, processed and saved, and the saved parts are read.
    /// </summary>
    public class DocxTemplateTests
    {
        /// <summary>
        /// Declares the w and r prefixes; it is spliced into the root element of each part.
        /// </summary>
        const string W = "xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"";
        const string Declaration = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n";

        static string Run(string text)
        {
            return "<w:r><w:t xml:space=\"preserve\">" + text + "</w:t></w:r>";
        }

        /// <summary>
        /// The instruction is padded with spaces as Word writes it. The result text "x" is a
        /// placeholder that merging should replace.
        /// </summary>
        static string SimpleField(string instr)
        {
            return "<w:fldSimple w:instr=\" " + instr + " \"><w:r><w:t>x</w:t></w:r></w:fldSimple>";
        }

        /// <summary>
        /// The five runs are field begin, instruction, separate, the placeholder result and end.
        /// After a normal merge no fldChar should remain.
        /// </summary>
        static string ComplexField(string instr)
        {
            return "<w:r><w:fldChar w:fldCharType=\"begin\"/></w:r>"
                + "<w:r><w:instrText xml:space=\"preserve\"> " + instr + " </w:instrText></w:r>"
                + "<w:r><w:fldChar w:fldCharType=\"separate\"/></w:r>" + Run("x")
                + "<w:r><w:fldChar w:fldCharType=\"end\"/></w:r>";
        }

        /// <summary>
        /// The header reference uses rId1, matching the relationship Package writes when a header
        /// is given.
        /// </summary>
        static string Document(string body, bool withHeader)
        {
            return Declaration + "<w:document " + W + "><w:body>\r\n" + body + "\r\n<w:sectPr>"
                + (withHeader ? "<w:headerReference w:type=\"default\" r:id=\"rId1\"/>" : "")
                + "<w:pgSz w:w=\"12240\" w:h=\"15840\"/></w:sectPr></w:body></w:document>";
        }

        /// <summary>A package holding document.xml and, when given, header1.xml (first in the zip
        /// when headerFirst).</summary>
        static byte[] Package(string document, string header, bool headerFirst)
        {
            // A list keeps the zip entry order exactly as added, which the header-first test
            // relies on.
            var parts = new List<KeyValuePair<string, string>>();
            parts.Add(Part("[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                + "<Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/>"
                + (header != null ? "<Override PartName=\"/word/header1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.header+xml\"/>" : "")
                + "</Types>"));
            parts.Add(Part("_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                + "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>"));
            if (header != null)
            {
                var headerPart = Part("word/header1.xml", Declaration + "<w:hdr " + W + ">" + header + "</w:hdr>");
                // headerFirst stores header1.xml before document.xml, so the engine meets the
                // header before the document refers to it.
                if (headerFirst)
                    parts.Add(headerPart);
                parts.Add(Part("word/document.xml", document));
                if (!headerFirst)
                    parts.Add(headerPart);
                // These relationships exist only with a header, giving rId1 the target
                // header1.xml.
                parts.Add(Part("word/_rels/document.xml.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                    + "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/header\" Target=\"header1.xml\"/></Relationships>"));
            }
            else
            {
                parts.Add(Part("word/document.xml", document));
            }

            var output = new MemoryStream();
            // Zip64 is off, so the template itself carries no Zip64 headers.
            using (var zip = new ZipOutputStream(output) { UseZip64 = UseZip64.Off })
            {
                foreach (var part in parts)
                {
                    zip.PutNextEntry(new ZipEntry(part.Key));
                    // UTF-8 without a byte order mark, so each part starts directly with its XML
                    // declaration.
                    byte[] bytes = new UTF8Encoding(false).GetBytes(part.Value);
                    zip.Write(bytes, 0, bytes.Length);
                }
            }
            return output.ToArray();
        }

        static KeyValuePair<string, string> Part(string name, string text)
        {
            return new KeyValuePair<string, string>(name, text);
        }

        static WordTemplateData Orders()
        {
            // The array is indexed [column, row]: Product holds Pen, Ink, Pad and Qty holds 2, 3,
            // 5, giving three rows whose Qty sum is 10.
            WordTemplateData data = XmlUnitTestUtilities.BuildRepeatBlock(
                new object[,] { { "Pen", "Ink", "Pad" }, { 2.0, 3.0, 5.0 } }, new[] { "Product", "Qty" }, "Orders", -1);
            // A one-row source: a name with a non-ASCII letter for the case and encoding checks,
            // and a date for the date-format switch.
            data.setDataSource("Customer", new RowWrapper(new object[] { "Ada Übel", new System.DateTime(2024, 3, 5) }, new[] { "Name", "Since" }));
            return data;
        }

        static byte[] Save(byte[] template, WordTemplateData data)
        {
            var xmlTemplate = new XmlTemplate(new WordWriterPropertyBag());
            xmlTemplate.Open(new MemoryStream(template), true);
            xmlTemplate.Process(false, data);
            var saved = new MemoryStream();
            xmlTemplate.Save(saved);
            return saved.ToArray();
        }

        /// <summary>Processes the package and returns the saved package's parts as text.</summary>
        static Dictionary<string, string> Process(byte[] template, WordTemplateData data)
        {
            var parts = new Dictionary<string, string>();
            using (var zip = new ZipFile(new MemoryStream(Save(template, data))))
            {
                foreach (ZipEntry entry in zip)
                {
                    // The decoder throws on invalid bytes, so a part not written as valid UTF-8
                    // fails the test instead of decoding to replacement characters.
                    using (var reader = new StreamReader(zip.GetInputStream(entry), new UTF8Encoding(false, true)))
                        parts[entry.Name] = reader.ReadToEnd();
                }
            }
            return parts;
        }

        [Fact]
        public void Docx_FieldsAndRepeatBlockAreMerged()
        {
            // The \* Upper switch is expected to upper-case the name. The \@ picture is expected
            // to render the date as day.month.year; its quotes are written as &quot; because they
            // sit inside an attribute.
            string body = "<w:p>" + Run("Customer: ") + SimpleField("MERGEFIELD Customer.Name \\* Upper") + Run(" since ")
                + SimpleField("MERGEFIELD Customer.Since \\@ &quot;dd.MM.yyyy&quot;") + "</w:p>\r\n"
                + "<w:p><w:bookmarkStart w:id=\"0\" w:name=\"Orders\"/>" + Run("Item ") + ComplexField("MERGEFIELD Product(lowercase)") + "</w:p>\r\n"
                + "<w:p><w:bookmarkEnd w:id=\"0\"/>" + Run("Total ") + ComplexField("MERGEFIELD =sum(Orders.Qty)") + "</w:p>";

            string document = Process(Package(Document(body, false), null, false), Orders())["word/document.xml"];

            Assert.Contains("ADA ÜBEL", document);
            Assert.Contains("05.03.2024", document);
            // Line breaks are removed so the pattern can span paragraphs. It demands the three
            // items in row order, followed by the total.
            Assert.Matches("Item .*pen.*</w:p>.*Item .*ink.*</w:p>.*Item .*pad.*</w:p>.*Total .*>10<", document.Replace("\r\n", ""));
            Assert.DoesNotContain("MERGEFIELD", document);
            Assert.DoesNotContain("fldChar", document);
            // The section properties must survive the merge.
            Assert.Contains("<w:sectPr>", document);
        }

        [Fact]
        public void Docx_PreservedFieldsKeepTheirCodeAndShowTheValue()
        {
            byte[] template = Package(Document("<w:p>" + ComplexField("MERGEFIELD Customer.Name") + "</w:p>", false), null, false);
            // With PreserveFields the complex field keeps its code. The merged value is written
            // between the separate and end markers instead of replacing the whole field.
            var xmlTemplate = new XmlTemplate(new WordWriterPropertyBag { PreserveFields = true });
            xmlTemplate.Open(new MemoryStream(template), true);
            xmlTemplate.Process(false, Orders());
            var saved = new MemoryStream();
            xmlTemplate.Save(saved);

            using (var zip = new ZipFile(new MemoryStream(saved.ToArray())))
            {
                string document = new StreamReader(zip.GetInputStream(zip.GetEntry("word/document.xml"))).ReadToEnd();
                Assert.Matches("MERGEFIELD.*Customer.Name.*separate.*Ada Übel.*fldCharType=\"end\"", document);
            }
        }

        [Fact]
        public void Docx_OverlappingBookmarksAreRejected()
        {
            // B starts inside A but ends after A ends, so the two bookmarks overlap rather than
            // nest.
            string body = "<w:p><w:bookmarkStart w:id=\"0\" w:name=\"A\"/>" + Run("a") + "</w:p><w:p><w:bookmarkStart w:id=\"1\" w:name=\"B\"/>" + Run("b") + "</w:p>"
                + "<w:p><w:bookmarkEnd w:id=\"0\"/>" + Run("c") + "</w:p><w:p><w:bookmarkEnd w:id=\"1\"/>" + Run("d") + "</w:p>";
            var xmlTemplate = new XmlTemplate(new WordWriterPropertyBag());

            // The overlap is rejected when the template is opened, before any data is bound.
            Assert.Throws<DocxException>(() => xmlTemplate.Open(new MemoryStream(Package(Document(body, false), null, false)), true));
        }

        [Fact]
        public void Docx_TableRowIsRepeated()
        {
            // colFirst and colLast span both cells, and the bookmark ends in the second cell, so
            // the whole table row is the block that repeats.
            string row = "<w:tr><w:tc><w:p><w:bookmarkStart w:id=\"1\" w:name=\"Orders\" w:colFirst=\"0\" w:colLast=\"1\"/>" + SimpleField("MERGEFIELD Product") + "</w:p></w:tc>"
                + "<w:tc><w:p>" + SimpleField("MERGEFIELD Qty") + "<w:bookmarkEnd w:id=\"1\"/></w:p></w:tc></w:tr>";
            string body = "<w:tbl><w:tblPr/><w:tblGrid><w:gridCol/><w:gridCol/></w:tblGrid>"
                + "<w:tr><w:tc><w:p>" + Run("Product") + "</w:p></w:tc><w:tc><w:p>" + Run("Qty") + "</w:p></w:tc></w:tr>"
                + row + "</w:tbl><w:p/>";

            string document = Process(Package(Document(body, false), null, false), Orders())["word/document.xml"];

            // Splitting on "<w:tr>" yields one more piece than the number of rows. Four rows means
            // the header row plus one row for each of the three orders.
            Assert.Equal(4, document.Split(new[] { "<w:tr>" }, System.StringSplitOptions.None).Length - 1);
            Assert.Matches("Pen.*2.*</w:tr>.*Ink.*3.*</w:tr>.*Pad.*5.*</w:tr>", document);
        }

        /// <summary>The saved package has no Zip64 headers, which word processors reject.</summary>
        [Fact]
        public void Docx_SavedPackageHasNoZip64Headers()
        {
            byte[] saved = Save(Package(Document("<w:p>" + Run("Body") + "</w:p>", false), null, false), Orders());

            using (var zip = new ZipFile(new MemoryStream(saved)))
            {
                foreach (ZipEntry entry in zip)
                    Assert.True(entry.Version < ZipConstants.VersionZip64, entry.Name);
            }
        }

        /// <summary>A comment whose reference sat in a block repeated zero times keeps its
        /// reference, written at the end of the last paragraph.</summary>
        [Fact]
        public void Docx_CommentReferenceOfDroppedBlockIsKept()
        {
            // The comment range is in the first paragraph, but its reference sits inside the Empty
            // block, which will be dropped.
            string body = "<w:p><w:commentRangeStart w:id=\"0\"/>" + Run("Note") + "<w:commentRangeEnd w:id=\"0\"/></w:p>\r\n"
                + "<w:p><w:bookmarkStart w:id=\"1\" w:name=\"Empty\"/>" + Run("Row ") + "<w:r><w:commentReference w:id=\"0\"/></w:r></w:p>\r\n"
                + "<w:p><w:bookmarkEnd w:id=\"1\"/>" + Run("End") + "</w:p>";
            WordTemplateData data = Orders();
            // object[1, 0] is one column (named A) with zero rows, so the Empty block is repeated
            // zero times.
            data.addRepetitionBlock("Empty", -1, new ArrayWrapper(new RectArray2D(new object[1, 0], false), new[] { "A" }));

            string document = Process(Package(Document(body, false), null, false), data)["word/document.xml"];

            Assert.DoesNotContain("Row ", document);
            // The reference moves to the end of the last paragraph, after "End". " ?" accepts the
            // self-closing tag with or without a space before "/>".
            Assert.Matches("End</w:t></w:r><w:r><w:commentReference w:id=\"0\" ?/></w:r></w:p>", document);
        }

        /// <summary>A header stored before document.xml in the zip is merged too, and its
        /// text outside ASCII is written as UTF-8.</summary>
        [Fact]
        public void Docx_HeaderBeforeDocumentInZip()
        {
            // The header mixes non-ASCII characters with a merge field and is stored before
            // document.xml.
            byte[] template = Package(Document("<w:p>" + Run("Body") + "</w:p>", true),
                "<w:p>" + Run("Größe – ") + SimpleField("MERGEFIELD Customer.Name") + "</w:p>", true);

            Dictionary<string, string> parts = Process(template, Orders());

            Assert.Contains("Größe – ", parts["word/header1.xml"]);
            Assert.Contains("Ada Übel", parts["word/header1.xml"]);
            // The header relationship must still be present after saving.
            Assert.Contains("header1.xml", parts["word/_rels/document.xml.rels"]);
        }
    }
}
