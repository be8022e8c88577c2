/*
 * Small cases for helpers of the .docx template engine: relationship ids in a copied binary
 * storage, SplittingList insertion order, picture sizing when the aspect ratio is locked, the text
 * of a stored XML piece, and the optional flag in a formula field.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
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
            // The relationships part already holds rId1.
            var storage = new XmlBinaryDataStorage(new MemoryStream(Encoding.UTF8.GetBytes(rels)), "word/_rels/header1.xml.rels",
                MaxId.DefaultMaxId(), MaxId.DefaultMaxId());

            IStoreBinaryDataForOpenXml copy = storage.CopyMinusBlobs();

            // The copy keeps the existing ids, so the first added image gets the next free id,
            // rId2, and the first media name, image1.png.
            Assert.Equal("rId2", copy.AddImage(new byte[] { 1 }, ".png"));
            Assert.Equal("media/image1.png", copy.GetNameFromId("rId2"));
        }

        [Fact]
        public void SecondInsertBeforeLastKeepsTheFirst()
        {
            var list = new SplittingList<int>();
            list.Add(1);
            list.Add(4);

            // Each insert goes just before the current last element, so 2 and then 3 both land
            // ahead of 4, in the order they were added.
            list.InsertBeforeLast(2);
            list.InsertBeforeLast(3);

            Assert.Equal(new[] { 1, 2, 3, 4 }, list.ToList());
        }

        [Fact]
        public void LockedAspectPictureKeepsTheImageAspect()
        {
            // A square 1 inch box with the aspect locked; Logo.png is 40 x 20 pixels.
            string xml = "<w:drawing><wp:inline>"
                + "<wp:extent cx=\"914400\" cy=\"914400\"/><wp:docPr id=\"1\"/>"
                + "<wp:cNvGraphicFramePr><a:graphicFrameLocks noChangeAspect=\"1\"/></wp:cNvGraphicFramePr>"
                + "<a:graphic><a:graphicData><pic:pic><pic:blipFill><a:blip r:embed=\"rId1\"/></pic:blipFill>"
                + "<pic:spPr><a:xfrm><a:ext cx=\"914400\" cy=\"914400\"/></a:xfrm></pic:spPr></pic:pic></a:graphicData></a:graphic>"
                + "</wp:inline></w:drawing>";
            // An empty filter queue; Read moves the reader onto the first node before
            // InstructionDrawing takes it.
            var reader = new XmlProcessingReader(xml, new Queue<XmlProcessingReader.IFilter>());
            reader.Read();
            var drawing = new InstructionDrawing(reader);
            var image = new ImageProperties(File.ReadAllBytes(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "TestData", "Logo.png")));
            var output = new StringBuilder();
            using (XmlWriter writer = WordTemplateWriter.Create(output))
                drawing.WriteTo(writer, image, "rId2", new MaxDrawingId());

            // A 40 by 20 pixel image is twice as wide as tall, so the width stays at 914400 EMU
            // (one inch) and the height becomes 457200.
            Assert.Contains("<wp:extent cx=\"914400\" cy=\"457200\"", output.ToString());
        }

        [Fact]
        public void XmlPieceGivesItsTextAsString()
        {
            var piece = new InstructionXml();
            XmlReader reader = XmlReader.Create(new StringReader("<a b=\"c\"/>"));
            reader.Read();
            piece.Append(reader);

            // ToString and GetString must give the same text.
            Assert.Equal(piece.ToString(), piece.GetString());
            Assert.Contains("<a b=\"c\"", piece.GetString());
        }

        [Fact]
        public void FormulaTakesOptionalAfterComma()
        {
            // The argument after the comma, "optional", sets Optional instead of being read as a
            // second field name.
            var parser = new FormulaFieldNameParser("=sum(Orders.Qty,optional)", '.');

            Assert.True(parser.Optional);
        }
    }
}
