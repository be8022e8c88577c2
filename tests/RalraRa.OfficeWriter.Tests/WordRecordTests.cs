/*
 * Checks Word binary records directly: applying a table insert sprm to table formatting, reading a
 * paragraph page entry that has no sprms, setting paragraph HeightExact on the packaged blank.doc,
 * and keeping FIB fields from overwriting one another.
 */
using RalraRa.OfficeWriter.WordWriter;
using Xunit;

namespace RalraRa.OfficeWriter.Tests
{
    /// <summary>Word binary reader/writer cases: paragraph, table and FKP records.</summary>
    public class WordRecordTests
    {
        [Fact]
        public void TableInsertSprmAddsTheCellsItNames()
        {
            // Two cells whose boundaries are 0, 1000 and 2000.
            TableFormattingModelImpl tap = new TableFormattingModelImpl(2);
            tap.RgdxaCenter = new short[] { 0, 1000, 2000 };
            // sprmTInsert (0x7621): one cell of 500 twips at index 1
            sbyte[] grpprl = { 0x21, 0x76, 1, 1, unchecked((sbyte) 0xF4), 1 };

            // The 500-twip cell goes in at boundary 1000, and every later boundary moves right by
            // 500, giving 0, 1000, 1500, 2500 and three cells.
            TableFormattingModelImpl result = TableSprmUncompressor.uncompressTAP(tap, grpprl, 0);

            Assert.Equal(3, result.ItcMac);
            Assert.Equal(new short[] { 0, 1000, 1500, 2500 }, result.RgdxaCenter);
            Assert.Equal(3, result.Rgtc.Length);
        }

        [Fact]
        public void ParagraphPageEntryWithoutSprmsReadsBackEmpty()
        {
            // The page writer stores offset 0 for a paragraph with no sprms.
            WordRecordPAPX page = new WordRecordPAPX();
            // An entry with no sprms and an empty BX of BXSize bytes.
            page.addFormatEntry(new ParagraphFormatEntry(new sbyte[0], 0, new sbyte[ParagraphFormatEntry.BXSize]));

            Assert.Empty(page.getSPRM(0));
        }

        [Fact]
        public void ParagraphHeightExactReadsBackWhatWasSet()
        {
            WWDocument doc = new WWDocument(RalraRa.OfficeWriter.Shared.StorageFactory.getResourceFromPackage("", "blank.doc", typeof(WWDocument).Assembly));
            ParagraphModel paragraph = (ParagraphModel) doc.getElements(Element.Type.Paragraph)[0];

            // Setting the property and reading it straight back must agree without a save.
            paragraph.HeightExact = true;

            Assert.True(paragraph.HeightExact);
        }

        [Fact]
        public void FibPropertiesKeepToTheirOwnSlots()
        {
            WWDocument doc = new WWDocument(RalraRa.OfficeWriter.Shared.StorageFactory.getResourceFromPackage("", "blank.doc", typeof(WWDocument).Assembly));
            FileInformationBlock fib = doc.FileInformationBlock;
            // blank.doc holds its table-character plex (plcfTch) in pair 93.
            Assert.NotEqual(0, fib.LcbPlcfTch);
            fib.FcPlfLfo = 10;
            fib.LcbPlfLfo = 20;

            fib.ModifiedLow = 1;
            fib.ModifiedHigh = 2;

            // Each pair is set in turn and all four are read at the end, so a setter writing into
            // another field's slot would show as a wrong value.
            Assert.Equal(new[] { 10, 20, 1, 2 }, new[] { fib.FcPlfLfo, fib.LcbPlfLfo, fib.ModifiedLow, fib.ModifiedHigh });
        }
    }
}
