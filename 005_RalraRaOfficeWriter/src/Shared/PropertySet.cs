using System;
using System.Collections.Generic;
using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// One OLE property set stream of a document: kind 0 is \u0005SummaryInformation (one
    /// section), kind 1 is \u0005DocumentSummaryInformation (the built-in section and the user
    /// defined properties). A storage without the stream, or with one that cannot be read, gets
    /// new empty sections.
    /// </summary>
    internal sealed class PropertySet
    {
        private const int HEADER_SIZE = 28;
        private const int SECTION_ENTRY_SIZE = 20;
        private static readonly string[] StreamNames = { "\u0005SummaryInformation", "\u0005DocumentSummaryInformation" };

        private readonly int mKind;
        private readonly List<SummaryInfoSection> mSections = new List<SummaryInfoSection>();

        public PropertySet(ReadOnlyStorage aStorage, int aKind)
        {
            if (aKind != 0 && aKind != 1)
                throw new ArgumentException("Invalid property set kind");
            mKind = aKind;
            if (aStorage != null && aStorage.HasStream(StreamNames[aKind]))
            {
                try
                {
                    read(aStorage.openStream(StreamNames[aKind]).Stream);
                }
                catch (Exception)
                {
                    // An unreadable property set is replaced by a new one.
                    mSections.Clear();
                }
            }
            if (mSections.Count == 0)
                mSections.Add(new SummaryInfoSection(aKind));
        }

        private void read(Stream aStream)
        {
            MemoryStream copy = new MemoryStream();
            aStream.CopyTo(copy);
            sbyte[] buf = SupportClass.ToSByteArray(copy.ToArray());
            if (buf.Length < HEADER_SIZE || (LittleEndian.getShort(buf, 0) & 0xFFFF) != 0xFFFE)
                return;
            int count = LittleEndian.getInt(buf, 24);
            for (int i = 0; i < count && HEADER_SIZE + (i + 1) * SECTION_ENTRY_SIZE <= buf.Length; i++)
                mSections.Add(new SummaryInfoSection(buf, HEADER_SIZE + i * SECTION_ENTRY_SIZE));
        }

        /// <summary>
        /// The section at the index; the user defined section of a document summary set is made
        /// when first asked for.
        /// </summary>
        public SummaryInfoSection getSection(int aIndex)
        {
            if (aIndex == mSections.Count && mKind == 1 && aIndex == 1)
                mSections.Add(new SummaryInfoSection(2));
            return mSections[aIndex];
        }

        /// <summary>Removes every property of every section.</summary>
        public void clear()
        {
            foreach (SummaryInfoSection section in mSections)
                section.clear();
        }

        /// <summary>Writes the property set as a stream of the storage.</summary>
        public void write(Storage aStorage)
        {
            UnsyncByteArrayOutputStream output = new UnsyncByteArrayOutputStream();
            sbyte[] header = new sbyte[HEADER_SIZE];
            LittleEndian.putShort(header, 0, unchecked((short)0xFFFE));
            LittleEndian.putInt(header, 4, 0x00020105);   // Win32, OS version 5.1
            LittleEndian.putInt(header, 24, mSections.Count);
            output.write(header);

            // A section writes its header entry as its offset plus 20, so each is given its start
            // less 20.
            long start = HEADER_SIZE + SECTION_ENTRY_SIZE * mSections.Count;
            foreach (SummaryInfoSection section in mSections)
            {
                section.calcOffsets();
                section.Offset = (int)(start - SECTION_ENTRY_SIZE);
                start += section.Length;
            }
            foreach (SummaryInfoSection section in mSections)
                section.writeHeader(output);
            foreach (SummaryInfoSection section in mSections)
                section.write(output);

            aStorage.createStream(StreamNames[mKind], new MemoryStream(output.ToArray()));
        }
    }
}
