/*
 * Drives WordBinaryTemplate on TemplateMerge.doc and TemplateImage.doc. Open builds the template
 * with NEXT fields enabled; Data supplies a Customer row, an optional Shop row and an Orders
 * repetition block of four items; Process merges them and Save writes a compound file. MainText
 * then reads the saved WordDocument stream's FIB, the table stream it names and the piece table to
 * recover the merged main text. Other tests check field-code tokenizing, the error for a field
 * with no data source, and an image field's bytes landing in the Data stream.
 */
using System;
using System.IO;
using System.Linq;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter;
using Xunit;

namespace RalraRa.OfficeWriter.Tests
{
    /// <summary>
    /// The .doc template engine beneath WordTemplate's licence check. TestData/TemplateMerge.doc
    /// (made by TemplateMerge.py with LibreOffice Writer) reads: "Dear «Name», total «Amount \# 0.00»."
    /// then a paragraph bookmarked Orders, "Item «Orders.Item» and «NEXT»«Orders.Item»", then
    /// "From «Shop.Name»".
    /// </summary>
    public class TemplateBinaryTests
    {
        /// <summary>
        /// Opens the template the way WordTemplate does past its licence check.
        /// </summary>
        static WordBinaryTemplate Open()
        {
            var bag = new WordWriterPropertyBag();
            // With NEXT enabled, «NEXT» moves to the following Orders item inside one copy of the
            // block, so each copy uses two items.
            bag.EnableNextFields = true;
            Stream stream = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData", "TemplateMerge.doc"));
            bool close = true;
            ReadOnlyStorage fileSystem;
            // IsDocx takes the stream by reference; this file must be reported as not .docx, and
            // the storage it gives out is handed to the template.
            Assert.False(WordWriter.XmlTemplate.XmlTemplate.IsDocx(ref stream, ref close, out fileSystem));
            var template = new WordBinaryTemplate(bag, fileSystem);
            template.Open(stream, close);
            return template;
        }

        static WordTemplateData Data(bool withShop)
        {
            var data = new WordTemplateData();
            // Values pair with names by position: Name gets the customer name and Amount gets
            // 12.5, which the \# 0.00 switch shows as "12.50".
            data.setDataSource("Customer", new RowWrapper(new object[] { "Alice", 12.5 }, new[] { "Name", "Amount" }));
            if (withShop)
                data.setDataSource("Shop", new RowWrapper(new object[] { "Corner Shop" }, new[] { "Name" }));
            // One row of four items; with two items used per copy, Apple and Pear fill the first
            // copy and Plum and Fig the second.
            var items = new object[,] { { "Apple", "Pear", "Plum", "Fig" } };
            data.addRepetitionBlock("Orders", -1, new ArrayWrapper(new RectArray2D(items, false), new[] { "Item" }));
            return data;
        }

        static MemoryStream ReadStream(byte[] doc, string name)
        {
            ReadOnlyStorage storage = StorageFactory.getCompoundFile(new MemoryStream(doc), true, RootProperty.NULL_CLASSID).ReadOnlyStorage;
            var stream = new MemoryStream();
            SupportClass.CopyStream(storage.openStream(name).Stream, stream);
            // Rewound after the copy so the readers start at the first byte.
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// The main text of a .doc, read through the engine's own piece table.
        /// </summary>
        static string MainText(byte[] doc)
        {
            var main = ReadStream(doc, "WordDocument");
            var fib = new WordRecordFIB();
            fib.read(main);
            // The FIB names which table stream holds the piece table, so that name is read from
            // the FIB rather than fixed.
            var table = ReadStream(doc, fib.TableStreamName);
            var lookup = new PieceTableLookup(new BuildableRecordCLX((int)fib.ClxSize, table, fib.ClxOffset), main);
            // A block from character position 0 to CcpText spans the whole main text, so its
            // unparsed marker is that text.
            var whole = new RepeatBlock("", -1, null) { mStartCP = 0, mEndCP = (int)fib.CcpText };
            return lookup.getBlockMarker(whole).m_UnparsedMarker;
        }

        [Fact]
        public void FillsFieldsFromTwoSourcesAndRepeatsTheBlock()
        {
            var template = Open();
            Assert.Equal(new[] { "Orders" }, template.Bookmarks);
            // Customer fields appear by their bare names, while the Shop field keeps its source
            // prefix.
            Assert.Equal(new[] { "Name", "Amount", "Shop.Name" }, template.GetFieldMarkers());
            Assert.Equal(new[] { "Orders.Item", "Orders.Item" }, template.GetFieldMarkers("Orders"));
            template.Process(false, Data(true));
            var output = new MemoryStream();
            template.Save(output);
            // Raw main text separates paragraphs with a lone "\r".
            Assert.Equal("Dear Alice, total 12.50.\rItem Apple and Pear\rItem Plum and Fig\rFrom Corner Shop\r",
                MainText(output.ToArray()));
        }

        [Fact]
        public void ObjectModelReadsTheMergedParagraphsOfThePieceTable()
        {
            // The merged values are new text pieces that no paragraph run covers; each belongs to
            // the paragraph whose mark follows it.
            var template = Open();
            template.Process(false, Data(true));
            var output = new MemoryStream();
            template.Save(output);

            var doc = new WWDocument(new MemoryStream(output.ToArray()));

            // The raw text, split at each "\r" after dropping the last one, must match each
            // paragraph's text with its marks trimmed.
            Assert.Equal(MainText(output.ToArray()).TrimEnd('\r').Split('\r'),
                doc.getElements(Element.Type.Paragraph).Select(p => p.Text.TrimEnd('\r', '\n')));
        }

        [Fact]
        public void FieldWithoutItsDataSourceIsReported()
        {
            var template = Open();
            // Without the Shop source, «Shop.Name» has nothing to merge from and Process throws.
            var e = Assert.Throws<SAException>(() => template.Process(false, Data(false)));
            Assert.StartsWith(StringResource.NoDatasourceForMergeFieldException, e.Message);
        }

        [Fact]
        public void QuotedTextBeforeKeepsItsSpacesAndTheSwitchesAfterIt()
        {
            var field = new FieldMarkerTokenizer("\u0013 MERGEFIELD Name \\b \"Dear Sir \" \\f \" end\" \\* Upper \u0014\u00ABName\u00BB\u0015", '.');
            Assert.Equal("Dear Sir ", field.m_TextBefore);
            Assert.Equal(" end", field.m_TextAfter);
            Assert.True(field.m_UpperCase);
        }

        [Fact]
        public void ImageModifierWithSizeMayBeFollowedByAnotherModifier()
        {
            var field = new FieldMarkerTokenizer("\u0013 MERGEFIELD Logo(image(1,100,50),optional) \u0014\u00ABLogo\u00BB\u0015", '.');
            Assert.True(field.m_IsImage);
            // The third number in image(1,100,50) is the height, and the comma after the closing
            // bracket still lets "optional" be read.
            Assert.Equal(50, field.mImgHeight);
            Assert.True(field.m_Optional);
        }

        [Fact]
        public void ImageFieldPutsThePictureInTheDataStream()
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData");
            // Built with no storage and without the IsDocx check, which this .doc needs no more
            // than the plain open.
            var template = new WordBinaryTemplate(new WordWriterPropertyBag(), null);
            template.Open(File.OpenRead(Path.Combine(dir, "TemplateImage.doc")), true);
            byte[] png = File.ReadAllBytes(Path.Combine(dir, "Logo.png"));
            var data = new WordTemplateData();
            data.setDataSource("Logo", new RowWrapper(new object[] { png }, new[] { "Logo" }));
            template.Process(false, data);
            var output = new MemoryStream();
            template.Save(output);
            Assert.Equal("Pic: \u0001 end\r", MainText(output.ToArray()));
            // Both byte arrays become dashed hex strings, so Contains finds the picture's bytes as
            // one unbroken run in the Data stream.
            string dataStream = BitConverter.ToString(ReadStream(output.ToArray(), "Data").ToArray());
            Assert.Contains(BitConverter.ToString(png), dataStream);
        }
    }
}
