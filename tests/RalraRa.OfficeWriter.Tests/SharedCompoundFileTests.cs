/*
 * Round-trip tests for the compound file storage layer. WriteSample builds a file with root
 * streams of several sizes, an empty stream and a sub-storage that has its own class id. The tests
 * read that file back, copy it while ignoring one path, write and re-read summary properties, read
 * a document from another producer and reject non-compound data. Writing goes through a
 * CompoundFile that must be closed before its bytes are taken; reading goes through its
 * ReadOnlyStorage.
 */
using System.IO;
using System.Linq;
using System.Collections.Generic;
using RalraRa.OfficeWriter.Shared;
using Xunit;

namespace RalraRa.OfficeWriter.Tests
{
    public class SharedCompoundFileTests
    {
        /// <summary>
        /// Each byte is i * 7 + seed, truncated to a byte. For example, seed 1 gives 1, 8, 15, …
        /// This makes every stream's content predictable and different from the others.
        /// </summary>
        private static byte[] Bytes(int length, int seed)
        {
            byte[] data = new byte[length];
            for (int i = 0; i < length; i++)
                data[i] = (byte)(i * 7 + seed);
            return data;
        }

        private static byte[] ReadAll(ReadOnlyStorage storage, string name)
        {
            MemoryStream copy = new MemoryStream();
            storage.openStream(name).Stream.CopyTo(copy);
            return copy.ToArray();
        }

        private static byte[] WriteSample()
        {
            MemoryStream file = new MemoryStream();
            // The second argument is false when a file is written here and true when one is read
            // below.
            CompoundFile output = StorageFactory.getCompoundFile(file, false, RootProperty.WORD_CLASSID);
            Storage root = output.Storage;
            root.createStream("WordDocument", new MemoryStream(Bytes(5000, 1)));   // regular sectors
            root.createStream("1Table", new MemoryStream(Bytes(700, 2)));          // mini stream
            root.createStream("Empty", new MemoryStream(new byte[0]));
            Storage objects = root.createStorage("ObjectPool");
            objects.setStorageClsid(RootProperty.HLINK_CLASSID);
            objects.createStream("Contents", new MemoryStream(Bytes(100, 3)));
            // close must run before ToArray, so that all sectors and directory entries are written
            // to the MemoryStream.
            output.close();
            return file.ToArray();
        }

        [Fact]
        public void WrittenStoragesAndStreamsReadBack()
        {
            byte[] file = WriteSample();
            // The written file consists of whole 512-byte sectors.
            Assert.Equal(0, file.Length % 512);

            // When reading, the class id comes from the file rather than from the argument, so the
            // root reports the Word class id written above.
            ReadOnlyStorage root = StorageFactory.getCompoundFile(new MemoryStream(file), true, RootProperty.NULL_CLASSID).ReadOnlyStorage;
            Assert.Equal(RootProperty.WORD_CLASSID, root.getStorageClsid());
            Assert.Equal(Bytes(5000, 1), ReadAll(root, "WordDocument"));
            Assert.Equal(Bytes(700, 2), ReadAll(root, "1Table"));
            Assert.Empty(ReadAll(root, "Empty"));
            ReadOnlyStorage objects = root.openStorage("ObjectPool");
            Assert.Equal(RootProperty.HLINK_CLASSID, objects.getStorageClsid());
            Assert.Equal(Bytes(100, 3), ReadAll(objects, "Contents"));

            Assert.True(root.HasStream("worddocument"));   // names compare without case
            Assert.False(root.HasStream("Data"));
            // A missing stream makes HasStream return false but makes openStream throw
            // FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => root.openStream("Data"));
        }

        [Fact]
        public void CopyToCarriesAllButTheIgnoredPaths()
        {
            // Null is accepted as the class id when opening for reading.
            ReadOnlyStorage source = StorageFactory.getCompoundFile(new MemoryStream(WriteSample()), true, null).ReadOnlyStorage;
            MemoryStream file = new MemoryStream();
            CompoundFile output = StorageFactory.getCompoundFile(file, false, RootProperty.WORD_CLASSID);
            // The ignore list holds full paths that start at "\\Root Entry". Only WordDocument is
            // skipped; the other streams and the sub-storage are copied.
            source.copyTo(new[] { "\\\\Root Entry\\WordDocument" }, output.Storage);
            output.close();

            ReadOnlyStorage copy = StorageFactory.getCompoundFile(new MemoryStream(file.ToArray()), true, null).ReadOnlyStorage;
            // Ordinal sorting fixes the order, so the comparison does not depend on the order of
            // the directory entries.
            Assert.Equal(new[] { "1Table", "Empty", "ObjectPool" }, Names(copy).OrderBy(n => n, System.StringComparer.Ordinal));
            Assert.Equal(Bytes(100, 3), ReadAll(copy.openStorage("ObjectPool"), "Contents"));
            // The copy keeps the class id of the sub-storage, not just its streams.
            Assert.Equal(RootProperty.HLINK_CLASSID, copy.openStorage("ObjectPool").getStorageClsid());
        }

        [Fact]
        public void SummaryInformationSurvivesWriteAndRead()
        {
            // A null storage gives empty property sections to fill in.
            SummaryInfo info = new SummaryInfo(null);
            info.SummaryInformationSection.getProperty(SummaryInfo.TITLE).Value = "Quarterly report";
            info.SummaryInformationSection.getProperty(SummaryInfo.AUTHOR).Value = "Zo\u00eb \u4e2d";   // needs UTF-16
            info.DocumentSummaryInfoSection.getProperty(SummaryInfo.COMPANY).Value = "Acme";
            // A user-defined property is addressed by name rather than by a predefined identifier.
            info.UserPropertiesSection.getProperty("Project").Value = "Apollo";

            MemoryStream file = new MemoryStream();
            CompoundFile output = StorageFactory.getCompoundFile(file, false, RootProperty.WORD_CLASSID);
            info.write(output.Storage);
            output.close();

            ReadOnlyStorage root = StorageFactory.getCompoundFile(new MemoryStream(file.ToArray()), true, null).ReadOnlyStorage;
            // Passing a storage makes SummaryInfo read its sections from the streams in that
            // storage.
            SummaryInfo read = new SummaryInfo(root);
            Assert.Equal("Quarterly report", read.SummaryInformationSection.getProperty(SummaryInfo.TITLE).Value);
            Assert.Equal("Zo\u00eb \u4e2d", read.SummaryInformationSection.getProperty(SummaryInfo.AUTHOR).Value);
            Assert.Equal("Acme", read.DocumentSummaryInfoSection.getProperty(SummaryInfo.COMPANY).Value);
            Assert.Equal("Apollo", read.UserPropertiesSection.getProperty("Project").Value);
        }

        [Fact]
        public void LibreOfficeDocumentIsRead()
        {
            string path = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Data", "SharedLibreOffice.doc");
            ReadOnlyStorage root = StorageFactory.getCompoundFile(File.OpenRead(path), true, null).ReadOnlyStorage;
            byte[] main = ReadAll(root, "WordDocument");
            Assert.Equal(0xA5EC, main[0] | (main[1] << 8));               // the FIB's magic number
            bool oneTable = (main[0x0B] & 0x02) != 0;                    // fWhichTblStm
            Assert.True(root.HasStream(oneTable ? "1Table" : "0Table"));
            // The stream is decoded both as ISO-8859-1 and as UTF-16, so the phrase is found
            // whichever of the two encodings the document's text uses.
            string text = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(main) + System.Text.Encoding.Unicode.GetString(main);
            Assert.Contains("Hello from the foundation test.", text);
            // The summary stream's name begins with the control character U+0005.
            Assert.Contains("\u0005SummaryInformation", Names(root));
        }

        /// <summary>
        /// Collects the names of the storage's direct children through enumNodes' hasNext and next.
        /// </summary>
        private static List<string> Names(ReadOnlyStorage storage)
        {
            List<string> names = new List<string>();
            TranslatingIterator it = storage.enumNodes();
            while (it.hasNext())
                names.Add(it.next().Name);
            return names;
        }

        [Fact]
        public void NonCompoundDataIsRejected()
        {
            // 1024 bytes of the pattern form no compound file header, so the constructor throws
            // IOException.
            Assert.Throws<IOException>(() => new POIFSFileSystem(new MemoryStream(Bytes(1024, 0)), null));
        }
    }
}
