using System.IO;
using System.Text;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate;
using Xunit;

namespace RalraRa.OfficeWriter.Tests
{
    /// <summary>Small cases for the .docx template engine's helpers.</summary>
    public class XmlTemplateHelperTests
    {
        [Fact]
        public void CopyOfStorageAddsRelationshipsAfterExistingIds()
        {
            string rels = "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                + "<Relationship Id=\"rId1\" Type=\"t\" Target=\"header1.xml\"/></Relationships>";
            var storage = new XmlBinaryDataStorage(new MemoryStream(Encoding.UTF8.GetBytes(rels)), "word/_rels/header1.xml.rels",
                MaxId.DefaultMaxId(), MaxId.DefaultMaxId());

            // The copy must keep the highest existing id, so the first new image gets rId2 after
            // rId1 rather than reusing an id.
            IStoreBinaryDataForOpenXml copy = storage.CopyMinusBlobs();

            Assert.Equal("rId2", copy.AddImage(new byte[] { 1 }, ".png"));
            Assert.Equal("media/image1.png", copy.GetNameFromId("rId2"));
        }

        [Fact]
        public void SecondInsertBeforeLastKeepsTheFirst()
        {
            var list = new SplittingList<int>();
            list.Add(1);
            list.Add(4);

            list.InsertBeforeLast(2);
            // The second insert goes between 2 and 4 and leaves the first one where it is.
            list.InsertBeforeLast(3);

            Assert.Equal(new[] { 1, 2, 3, 4 }, list.ToList());
        }

        [Fact]
        public void FormulaTakesOptionalAfterComma()
        {
            // ",optional" after the arguments marks the formula optional.
            var parser = new FormulaFieldNameParser("=sum(Orders.Qty,optional)", '.');

            Assert.True(parser.Optional);
        }
    }
}
