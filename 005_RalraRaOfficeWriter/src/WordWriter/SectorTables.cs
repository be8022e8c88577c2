/*
 * Loads paragraph and character formatting runs from 512-byte pages listed in a plex whose 4-byte
 * entries hold page numbers, and writes them back. On write, page images built from the runs first
 * overwrite the original page slots in order; any further pages are appended at the next 512-byte
 * boundary of the document stream with consecutive page numbers. Each page gets a plex entry
 * spanning its first and last positions, and the plex is written to the table stream with its
 * entry count returned. SectorTable also keeps the data stream for the runs it creates and splits.
 */
namespace RalraRa.OfficeWriter.WordWriter {
    using System;
    using System.Collections.Generic;
    using RalraRa.OfficeWriter.Shared;
    
    sealed partial class SectorTable : ListBase<ParagraphRun> {
        
        /// <summary>
        /// Each plex entry names one page, and that page's runs are appended in page order.
        /// </summary>
        public SectorTable(PieceTable pieces, sbyte[] documentData, sbyte[] tableData, sbyte[] dataStream, int offset, int size, bool normalize) {
            PlexTable plex = new PlexTable(tableData, offset, size, 4);
            int count = plex.Count();
            this.pageNumbers = new int[count];
            for (int i = 0; (i < count); i = (i + 1)) {
                PlexEntry entry = plex.GetEntry(i);
                int pageNumber = LittleEndian.GetInt(entry.GetData());
                // Page numbers index 512-byte blocks, so page 3 starts at byte 1536 of
                // documentData.
                int pageOffset = (512 * pageNumber);
                // The original page numbers are kept so Write can overwrite the same blocks.
                this.pageNumbers[i] = pageNumber;
                ParagraphPage page = new ParagraphPage(pieces, documentData, dataStream, pageOffset);
                int runCount = page.Count();
                for (int j = 0; (j < runCount); j = (j + 1)) {
                    this.entries.Add(page.GetRun(j));
                }
            }
            this.dataStream = dataStream;
            if (normalize) {
                this.Normalize();
                return;
            }
            // Without normalizing, a first run whose start is -1 is anchored at position 0.
            if ((this.entries.Count > 0)) {
                ParagraphRun first = this.entries[0];
                if ((first.GetStart() == -1)) {
                    ((PropertyRun)(first)).SetStart(0);
                }
            }
        }

        public IList<ParagraphRun> Items {
            get {
                return this.entries;
            }
        }

        public int Write(DocumentStreams streams, int position, SaveContext context, bool keepOriginal) {
            StreamBuffer documentStream = streams.GetStream(Module.DecodeString("±\u001a\b¡ì\u0080¿ç£¶Ã", 208923126));
            StreamBuffer tableStream = streams.GetTableStream();
            StreamBuffer propertyStream = streams.GetStream(Module.DecodeString("±\u001a\b¡ì\u0080¿ç£¶Ã", 208923126));
            PlexTable plex = new PlexTable(4);
            // Write reads the page bytes and the first and last positions from pages after each
            // MoveNext that returns true.
            ValueEntryBase pages = new ValueEntryBase(context, this.entries, propertyStream, keepOriginal);
            int index = 0;
            // Page images replace the original blocks in place, one per kept page number, until
            // either the slots or the pages run out.
            while (((index < this.pageNumbers.Length) && pages.MoveNext())) {
                documentStream.WriteAt(pages.GetPageBytes(), (this.pageNumbers[index] * 512));
                sbyte[] pageNumber = new sbyte[4];
                LittleEndian.PutInt(pageNumber, this.pageNumbers[index]);
                plex.Add(new PlexEntry(pages.GetFirstPosition(), pages.GetLastPosition(), pageNumber));
                index = (index + 1);
            }
            // Pages left after every original slot is used are appended at the end of the stream.
            if (pages.MoveNext()) {
                // Appended pages must start on a block boundary. At position 1300 the remainder is
                // 276, so 236 zero bytes are written and the first new page is 3 (1536 / 512).
                int remainder = (documentStream.GetPosition() % 512);
                if ((remainder != 0)) {
                    byte[] padding = new byte[(512 - remainder)];
                    documentStream.Write(padding, 0, padding.Length);
                }
                int nextPage = (documentStream.GetPosition() / 512);
                do {
                    byte[] pageBytes = pages.GetPageBytes();
                    documentStream.Write(pageBytes, 0, pageBytes.Length);
                    sbyte[] pageNumber = new sbyte[4];
                    LittleEndian.PutInt(pageNumber, nextPage++);
                    plex.Add(new PlexEntry(pages.GetFirstPosition(), pages.GetLastPosition(), pageNumber));
                } while (pages.MoveNext());
            }
            byte[] table = TextSequences.ToByteArray(plex.ToByteArray());
            tableStream.Write(table, 0, table.Length);
            // Returns the number of pages recorded in the plex, original and appended.
            return plex.Count();
        }

        protected override ParagraphRun CreateEntry(int start, int end, object data) {
            return new ParagraphRun(start, end, ((PropertyData)(data)), this.dataStream);
        }

        /// <summary>
        /// Splits existing just after position. With existing 10..50 and position 19, existing
        /// becomes 10..20 and created becomes 20..50; created is inserted next and its index
        /// returned.
        /// </summary>
        protected override int SplitEntry(int index, int position, ParagraphRun created, ParagraphRun existing) {
            created.SetEnd(existing.GetEnd());
            existing.SetEnd((position + 1));
            ((PropertyRun)(created)).SetStart((position + 1));
            this.entries.Insert((index + 1), created);
            return (index + 1);
        }

        protected override bool IsSorted() {
            return true;
        }
    }
    
    sealed partial class ShortSectorTable : ListBase<CharacterRun> {
        
        /// <summary>
        /// Character pages take no data stream, and Normalize is called after each page's runs are
        /// added rather than once at the end.
        /// </summary>
        public ShortSectorTable(PieceTable pieces, sbyte[] documentData, sbyte[] tableData, int offset, int size, bool normalize) {
            PlexTable plex = new PlexTable(tableData, offset, size, 4);
            int count = plex.Count();
            this.pageNumbers = new int[count];
            for (int i = 0; (i < count); i = (i + 1)) {
                PlexEntry entry = plex.GetEntry(i);
                int pageNumber = LittleEndian.GetInt(entry.GetData());
                int pageOffset = (512 * pageNumber);
                this.pageNumbers[i] = pageNumber;
                CharacterPage page = new CharacterPage(pieces, documentData, pageOffset);
                int runCount = page.Count();
                for (int j = 0; (j < runCount); j = (j + 1)) {
                    this.entries.Add(page.GetRun(j));
                }
                if (normalize) {
                    this.Normalize();
                }
            }
        }

        public IList<CharacterRun> Items {
            get {
                return this.entries;
            }
        }

        /// <summary>
        /// Prints the title with the run count, then one line per run with its index, start and
        /// end, to standard output.
        /// </summary>
        public void Dump(string title) {
            IList<CharacterRun> runs = this.Items;
            Console.Out.WriteLine(((title + Module.DecodeString("©[ªÔ«©«\n¬", 107635028)) 
                            + runs.Count));
            for (int i = 0; (i < runs.Count); i = (i + 1)) {
                CharacterRun run = runs[i];
                System.IO.TextWriter output = Console.Out;
                object[] parts = new object[6];
                parts[0] = Module.DecodeString("­»¨\b¯", 1664864412);
                parts[1] = i;
                parts[2] = Module.DecodeString("°Ý±", -888610604);
                parts[3] = run.GetStart();
                parts[4] = Module.DecodeString("²±³[Û", 437115761);
                parts[5] = run.GetEnd();
                output.WriteLine(string.Concat(parts));
            }
        }

        /// <summary>
        /// Same page layout as SectorTable.Write, with character pages built from the runs.
        /// </summary>
        public int Write(DocumentStreams streams, int position, SaveContext context, bool keepOriginal) {
            StreamBuffer documentStream = streams.GetStream(Module.DecodeString("± R ­á¡", 489634777));
            StreamBuffer tableStream = streams.GetTableStream();
            PlexTable plex = new PlexTable(4);
            OleDbTypeMapper pages = new OleDbTypeMapper(context, this.entries, keepOriginal);
            int index = 0;
            while (((index < this.pageNumbers.Length) && pages.MoveNext())) {
                documentStream.WriteAt(pages.GetPageBytes(), (this.pageNumbers[index] * 512));
                sbyte[] pageNumber = new sbyte[4];
                LittleEndian.PutInt(pageNumber, this.pageNumbers[index]);
                plex.Add(new PlexEntry(pages.GetFirstPosition(), pages.GetLastPosition(), pageNumber));
                index = (index + 1);
            }
            if (pages.MoveNext()) {
                int remainder = (documentStream.GetPosition() % 512);
                if ((remainder != 0)) {
                    byte[] padding = new byte[(512 - remainder)];
                    documentStream.Write(padding, 0, padding.Length);
                }
                int nextPage = (documentStream.GetPosition() / 512);
                do {
                    byte[] pageBytes = pages.GetPageBytes();
                    documentStream.Write(pageBytes, 0, pageBytes.Length);
                    sbyte[] pageNumber = new sbyte[4];
                    LittleEndian.PutInt(pageNumber, nextPage++);
                    plex.Add(new PlexEntry(pages.GetFirstPosition(), pages.GetLastPosition(), pageNumber));
                } while (pages.MoveNext());
            }
            byte[] table = TextSequences.ToByteArray(plex.ToByteArray());
            tableStream.Write(table, 0, table.Length);
            return plex.Count();
        }

        protected override CharacterRun CreateEntry(int start, int end, object data) {
            return new CharacterRun(start, end, ((PropertyData)(data)));
        }

        /// <summary>
        /// Writes the position to standard output, then returns the index of the first run whose
        /// start is at or after position, or 0 when there is none.
        /// </summary>
        public int FindRunIndex(int position) {
            Console.Out.WriteLine((Module.DecodeString("ºÅ­e×%\u0007 A", 884702843) 
                            + position));
            int index = 0;
            while ((index < this.entries.Count)) {
                CharacterRun run = this.entries[index];
                if ((position <= run.GetStart())) {
                    return index;
                }
                index = (index + 1);
            }
            return 0;
        }
    }
}
