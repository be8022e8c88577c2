/*
 * Exercises WWDocument on sample .doc files in the Data folder next to the test assembly and on
 * the packaged blank.doc: reading text, tables, bookmarks, runs, hyperlinks and headers, then
 * editing and checking that edits survive a write to memory and a fresh read. Reopen does the
 * write and reread that most edit tests rely on. A last test calls IfFieldMarker's non-public
 * static equalExpressions by reflection.
 */
using System.IO;
using System.Linq;
using RalraRa.OfficeWriter.WordWriter;
using Xunit;

namespace RalraRa.OfficeWriter.Tests
{
    /// <summary>The .doc object model (WWDocument and the element models), used beneath the licence check.</summary>
    public class ModelDocumentTests
    {
        private static string DataFile(string name)
        {
            return Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Data", name);
        }

        private static WWDocument Open(string name)
        {
            // The file is closed as soon as the constructor returns, so the document must not read
            // from the stream afterwards.
            using (FileStream stream = File.OpenRead(DataFile(name)))
                return new WWDocument(stream);
        }

        private static WWDocument Reopen(WWDocument doc)
        {
            MemoryStream saved = new MemoryStream();
            doc.write(saved, true, true, true);
            // The bytes are copied into a new stream that starts at position 0; the saved stream's
            // position is at its end after writing.
            return new WWDocument(new MemoryStream(saved.ToArray()));
        }

        [Fact]
        public void ReadsTextTableAndBookmarkOfALibreOfficeDocument()
        {
            WWDocument doc = Open("ModelSample.doc");

            // Text ends each paragraph with "\r\n".
            Assert.StartsWith("First paragraph\r\nSecond marked text\r\n", doc.Text);
            Assert.Single(doc.getElements(Element.Type.Table));
            ElementModel[] bookmarks = doc.getElements(Element.Type.Bookmark);
            // Assert.Single returns the one bookmark, and its Text covers only the bookmarked
            // word.
            Assert.Equal("marked", Assert.Single(bookmarks).Text);
        }

        [Fact]
        public void MainTextStopsBeforeFootnotesAndHeaders()
        {
            // LibreOffice gives the last section the end of all stories; the sections hold the main text only.
            WWDocument doc = Open("ModelStories.doc");

            Assert.Equal(8, doc.getElements(Element.Type.CharacterRun).Length);
            Assert.Single(doc.getElements(Element.Type.Hyperlink));
            Assert.DoesNotContain("A footnote", doc.Text);
            // The header's text ends with its paragraph mark, which TrimEnd removes before
            // comparing.
            Assert.Equal("Header text", doc.Sections[0].getHeaderInternal(Section.HeaderFooterType.All).Text.TrimEnd());
        }

        [Fact]
        public void InsertedParagraphAndTableKeepTheirShapeThroughWrite()
        {
            WWDocument doc = new WWDocument(RalraRa.OfficeWriter.Shared.StorageFactory.getResourceFromPackage("", "blank.doc", typeof(WWDocument).Assembly));
            doc.getElements(Element.Type.Paragraph)[0].insertTextAfter("Title", false);
            // The returned paragraph takes the text directly, so "Second" becomes the second
            // paragraph after "Title".
            doc.insertParagraphAfter(null).insertTextAfter("Second", false);
            TableModel table = doc.insertTableAfter(2, 3);
            table.getCell(1, 2).insertTextAfter("c12", false);

            WWDocument again = Reopen(doc);

            Assert.StartsWith("Title\r\nSecond\r\n", again.Text);
            TableModel read = (TableModel) Assert.Single(again.getElements(Element.Type.Table));
            Assert.Equal("c12", read.getCell(1, 2).Text.TrimEnd('\u0007', '\r', '\n'));
            short[] edges = read.getRow(0).RowProperties.RgdxaCenter;
            // edges holds column boundaries; reading edges[3] needs at least four entries, and the
            // last lying beyond the first shows the widths were not written as zero.
            Assert.True(edges[3] > edges[0], "the column widths set when the table was made are written");
        }

        [Fact]
        public void RunFormattingSurvivesWrite()
        {
            WWDocument doc = Open("ModelSample.doc");
            CharacterRunModel run = doc.getElements(Element.Type.Paragraph)[0].insertTextAfter("Bold words", true);
            run.Bold = true;
            run.FontName = "Arial";
            run.FontSize = 14;

            // The inserted run is found by its text, since its index among the reread runs is not
            // fixed; First throws if no run matches.
            CharacterRunModel read = Reopen(doc).getElements(Element.Type.CharacterRun).Cast<CharacterRunModel>().First(r => r.Text == "Bold words");

            Assert.True(read.Bold);
            Assert.Equal("Arial", read.FontName);
            Assert.Equal(14.0, read.FontSize);
        }

        [Fact]
        public void RunWithoutOldShadingCanBeCloned()
        {
            CharacterRunModel run = (CharacterRunModel) Open("ModelSample.doc").getElements(Element.Type.CharacterRun)[0];

            CharacterRunModel clone = (CharacterRunModel) run.Clone();

            Assert.Equal(run.Text, clone.Text);
        }

        [Fact]
        public void FormattingAClonedRunLeavesTheOriginal()
        {
            CharacterRunModel run = (CharacterRunModel) Open("ModelSample.doc").getElements(Element.Type.CharacterRun)[0];
            CharacterRunModel clone = (CharacterRunModel) run.Clone();
            clone.Bold = true;
            clone.FontSize = 31;

            Assert.False(run.Bold);
            Assert.NotEqual(31.0, run.FontSize);
            // The formatting bytes must differ, so the clone's Chpx is a separate copy that took
            // the new bold and size.
            Assert.NotEqual(clone.Chpx.toByteArray(), run.Chpx.toByteArray());
        }

        [Fact]
        public void DocumentWhoseWatermarkWasOnlyReadIsWritten()
        {
            WWDocument doc = Open("ModelSample.doc");
            // The file has no watermark; only this read of the property happens before the write
            // below.
            Assert.Null(doc.Watermark.WatermarkType);

            Assert.Single(Reopen(doc).getElements(Element.Type.Table));
        }

        [Fact]
        public void EditedParagraphSurvivesWriteAndRead()
        {
            WWDocument doc = Open("ModelSample.doc");
            ElementModel first = doc.getElements(Element.Type.Paragraph)[0];
            first.insertTextBefore("Edited ", false);

            WWDocument again = Reopen(doc);

            Assert.StartsWith("Edited First paragraph\r\nSecond marked text\r\n", again.Text);
            Assert.Single(again.getElements(Element.Type.Table));
        }

        [Fact]
        public void ReplaceTextWithALineBreakRemovesAllOldText()
        {
            WWDocument doc = Open("ModelSample.doc");
            ElementModel marked = doc.getElements(Element.Type.Bookmark)[0];

            marked.ReplaceText("a\r\nb");

            // The bookmarked word "marked" is replaced, and the "\r\n" inside the new text becomes
            // a single "\n", a break within the paragraph, so "Second marked text" reads "Second
            // a\nb text".
            Assert.StartsWith("First paragraph\r\nSecond a\nb text\r\n", doc.Text);
        }

        [Fact]
        public void VariableWithNoValueDoesNotStopSaving()
        {
            WWDocument doc = Open("ModelSample.doc");
            // A variable with a null value is stored before saving; the save must still succeed
            // and keep the other variable.
            doc.setVariable("Empty", null);
            doc.setVariable("Name", "Alice");

            Assert.Equal("Alice", Reopen(doc).getVariable("Name"));
        }

        [Fact]
        public void QuotedIfTextWithoutWildcardMustMatchWholly()
        {
            // Reflection is needed because the method is non-public and static; a renamed method
            // would make GetMethod return null.
            var equal = typeof(IfFieldMarker).GetMethod("equalExpressions", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);

            // "ab" has no wildcard, so it must equal the whole of "abc"; "?" matches one character
            // and "*" matches the rest.
            Assert.False((bool) equal.Invoke(null, new object[] { "abc", "ab" }));
            Assert.True((bool) equal.Invoke(null, new object[] { "abc", "a?c" }));
            Assert.True((bool) equal.Invoke(null, new object[] { "abc", "a*" }));
        }
    }
}
