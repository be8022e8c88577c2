using System.IO;
using RalraRa.OfficeWriter.WordWriter;
using Xunit;

namespace RalraRa.OfficeWriter.Tests
{
    /// <summary>Edits of the .doc object model in the binary Word writer.</summary>
    public class ModelEditTests
    {
        private static WWDocument Open(string name)
        {
            using (FileStream stream = File.OpenRead(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Data", name)))
                return new WWDocument(stream);
        }

        private static WWDocument Reopen(WWDocument doc)
        {
            MemoryStream saved = new MemoryStream();
            doc.write(saved, true, true, true);
            return new WWDocument(new MemoryStream(saved.ToArray()));
        }

        [Fact]
        public void ReplaceTextWithALineBreakRemovesAllOldText()
        {
            WWDocument doc = Open("ModelSample.doc");
            ElementModel marked = doc.getElements(Element.Type.Bookmark)[0];

            marked.ReplaceText("a\r\nb");

            Assert.StartsWith("First paragraph\r\nSecond a\nb text\r\n", doc.Text);
        }

        [Fact]
        public void VariableWithNoValueDoesNotStopSaving()
        {
            WWDocument doc = Open("ModelSample.doc");
            doc.setVariable("Empty", null);
            doc.setVariable("Name", "Alice");

            Assert.Equal("Alice", Reopen(doc).getVariable("Name"));
        }

        [Fact]
        public void QuotedIfTextWithoutWildcardMustMatchWholly()
        {
            var equal = typeof(IfFieldMarker).GetMethod("equalExpressions", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);

            Assert.False((bool) equal.Invoke(null, new object[] { "abc", "ab" }));
            Assert.True((bool) equal.Invoke(null, new object[] { "abc", "a?c" }));
            Assert.True((bool) equal.Invoke(null, new object[] { "abc", "a*" }));
        }
    }
}
