using System;
using System.Collections;
using SupportClass = RalraRa.OfficeWriter.Shared.SupportClass;

using LittleEndian = RalraRa.OfficeWriter.Shared.LittleEndian;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary> HeaderFooter Representation class. This class contains the information in the plc and is
    /// capable of updating reference positions and adding template headers and footers without
    /// a lot of work on the file
    ///</summary>
    internal sealed class HeaderFooterTable : RangeChangeListener
    {
        /// <summary>
        /// Type values pick one of the six entries in a section's block, so these must stay within
        /// 0 to 5.
        /// </summary>
        public const int FOOTER_EVEN_INDEX = 2;
        public const int FOOTER_FIRST_INDEX = 5;
        public const int FOOTER_ODD_INDEX = 3;
        public const int HEADER_EVEN_INDEX = 0;
        public const int HEADER_FIRST_INDEX = 4;
        public const int HEADER_ODD_INDEX = 1;
        // 3 headers + 3 footers per section
        private const int NUM_HDR_FTR = 6;
        /// <summary> Constructor for the PlcHdd object. Creates the object based on information taken from the
        /// plcfhdd and cbPlcfhdd written in the fib, and stored away in the wwdocument
        ///</summary>
        /// <param name="tableStream">the table stream
        /// </param>
        /// <param name="offset">basic hdd fc value
        /// </param>
        /// <param name="size">size of the plc hdd
        ///
        /// </param>
        public HeaderFooterTable(sbyte[] tableStream, int offset, int size, SubDocumentTable subDocTable)
        {
            _subDocTable = subDocTable;
            // Each entry is four bytes, little-endian, and leftover bytes of size are ignored. A
            // size of 0 leaves the table empty, and getHeaderFooter builds it on first use.
            mOffsetList = new int[size / 4];
            for (int x = 0; x < mOffsetList.Length; x++)
            {
                mOffsetList[x] = LittleEndian.getInt(tableStream, offset + (x * 4));
            }
        }

        /// <summary> text has been deleted. update the offsets for the hdd</summary>
        /// <param name="cpStart">the startcp of the deleted char
        /// </param>
        /// <param name="cpLen">length of deleted chars
        /// </param>
        public void textDeleted(int cpStart, int cpLen, ElementModel source)
        {
            // Deletions shift the same entries as insertions, by a negative amount.
            updateHeaderFooterOffsets(cpStart, -1 * cpLen, source);
        }

        /// <summary> text has been inserted. update the hdd offsets</summary>
        /// <param name="cpStart">start cp of inserted char
        /// </param>
        /// <param name="cpLen">length of inserted char
        /// </param>
        public void textInserted(int cpStart, int cpLen, bool newRun, ElementModel source)
        {

            updateHeaderFooterOffsets(cpStart, cpLen, source);

        }
        public void paragraphInserted(int cpStart, int cpLen, ElementModel source)
        {
            textInserted(cpStart, cpLen, true, source);
        }

        public void sectionInserted(int cpStart, int cpLen, int index, ElementModel source)
        {
            textInserted(cpStart, cpLen, true, source);
        }

        /// <summary> returns a header footer object from the section (index sectionIndex) and
        /// the type (footer_even_index, ...). if none is found returns an empty
        /// header footer (if no support for that section and type)
        ///</summary>
        /// <param name="doc">a wwdocument
        /// </param>
        /// <param name="sepx">sed for the correct section
        /// </param>
        /// <param name="type">even/header,footer blah blah.
        /// </param>
        /// <returns> the headerfooter
        /// </returns>
        public HeaderFooter getHeaderFooter(WWDocument doc, SEPX sepx, int type, bool createEmptyParagraph)
        {
            IList<SEPX> seds = doc.SectionTable.Sections;

            if (mOffsetList.Length == 0)
            {
                initHeaderFooterTable(doc);
            }
            // determine the section index associated with the sed passed in
            int sectionIndex = seds.IndexOf(sepx);
            // calcualte the start and end
            int start = getStart(sectionIndex, type);
            int end = getEnd(sectionIndex, type);
            HeaderFooter retval = null;
            // if the textsize is zero, create a new hdf
            if ((end - start) == 0)
            {
                retval = new HeaderFooter(start, end, doc, sepx, type);
                if (createEmptyParagraph)
                {
                    // add a "blank" paragraph
                    retval.insertBefore(new ParagraphFormattingModelImpl(), 0);
                    // add an empty paragraph
                    retval.insertBefore(new ParagraphFormattingModelImpl(), 0);
                    retval = new HeaderFooter(start, end + 1, doc, sepx, type);
                }
            }
            // otherwise we use the existing hdf
            else
            {
                // The range of an existing story stops one cp before the next entry's start.
                retval = new HeaderFooter(start, end - 1, doc, sepx, type);
            }
            return retval;
        }

        /// <summary> returns all the existing headers and footers of a section
        ///</summary>
        /// <param name="doc">a wwdocument
        /// </param>
        /// <param name="sepx">sed for the correct section
        /// </param>
        /// <returns> the headers and footers
        /// </returns>
        public List<HeaderFooter> GetHeadersAndFooters(WWDocument doc, SEPX sepx)
        {
            IList<SEPX> seds = doc.SectionTable.Sections;
            List<HeaderFooter> hfs = new List<HeaderFooter>();

            // Unlike getHeaderFooter, this does not build an empty table.
            if (mOffsetList.Length == 0)
            {
                return hfs;
            }

            // determine the section index associated with the sed passed in
            for (int type = 0; type < NUM_HDR_FTR; ++type)
            {
                int sectionIndex = seds.IndexOf(sepx);
                // calcualte the start and end
                int start = getStart(sectionIndex, type);
                int end = getEnd(sectionIndex, type);
                // Empty stories are skipped, so the list holds only types that have text, in index
                // order.
                if (end != start)
                {
                    // we use the existing hdf
                    hfs.Add(new HeaderFooter(start, end - 1, doc, sepx, type));
                }
            }

            return hfs;
        }

        /// <summary> returns the start cp of a header or footer of a section</summary>
        private int getStart(int sectionIndex, int type)
        {
            // Entries are stored relative to the start of the header and footer text; adding
            // HeaderFooterStart turns them into document cps.
            return mOffsetList[getOffsetListIndex(sectionIndex, type)] + _subDocTable.HeaderFooterStart;
        }

        private int getEnd(int sectionIndex, int type)
        {
            return mOffsetList[getOffsetListIndex(sectionIndex, type) + 1] + _subDocTable.HeaderFooterStart;
        }

        private int getOffsetListIndex(int sectionIndex, int type)
        {
            // Each section owns six consecutive entries, and section 0's block starts at entry 6.
            // So section 0's HEADER_ODD_INDEX is entry 7, and section 2's FOOTER_FIRST_INDEX is 6
            // * 3 + 5 = 23. A story ends where the next entry begins.
            int offsetListIndex =
                   // 6 (2)hdr/ftr per section 'here' the first 2 are outside of usable space
                   // + in the section we are looking for... in that case the doc fld is ok
                   (NUM_HDR_FTR * (sectionIndex + 1)) + type;
            return offsetListIndex;
        }

        /// <summary> updates the header footer offsets based on text changes</summary>
        /// <param name="cpStart">cpStart of plc modification
        /// </param>
        /// <param name="adjustment">modifier to all the cps effected by the change.
        ///
        ///</param>
        public void updateHeaderFooterOffsets(int cpStart, int adjustment, ElementModel source)
        {
            // ignore special ranges
            if (source is SpecialRangeModel)
                return;
            // the change was to a header footer
            if (source is HeaderFooter)
            {
                HeaderFooter hf = (HeaderFooter)source;
                int sectionIndex = hf.SectionIndex;
                int type = hf.Type;
                // calculate the index
                int topLimit = ((sectionIndex + 1) * NUM_HDR_FTR) + type + 1;
                for (int index = topLimit; index < mOffsetList.Length; index++)
                {
                    mOffsetList[index] += adjustment;
                }
                return;
            }
            // text change. mods change offset at this cp (so active paragraph changes are ok)
            int cp = cpStart - _subDocTable.HeaderFooterStart;
            int hddCpOffsetIndex = 0;
            while (hddCpOffsetIndex < mOffsetList.Length && mOffsetList[hddCpOffsetIndex] <= cp) ++hddCpOffsetIndex;
            for (int index = hddCpOffsetIndex; index < mOffsetList.Length; index++)
            {
                mOffsetList[index] += adjustment;
            }
        }

        /// <summary> a section was removed from the file, remove hdf for it, adjust all cps for
        /// remaining sections
        ///</summary>
        /// <param name="sectionIndex">section removed
        /// </param>
        public void sectionDeleted(int sectionIndex, WWDocument doc)
        {
            // there must be a header
            if (mOffsetList.Length > 0)
            {
                // create a new, smaller table for cps
                int[] newList = new int[mOffsetList.Length - NUM_HDR_FTR];
                int index = ((sectionIndex + 1) * NUM_HDR_FTR);
                int startCp = mOffsetList[index];
                // Stories are deleted from the last type to the first, so removing text never
                // moves the start of a story still waiting to be deleted.
                for (int type = NUM_HDR_FTR - 1; type >= 0; --type)
                {
                    new ElementModel(getStart(sectionIndex, type), getEnd(sectionIndex, type), doc, 2, 0).delete();
                }
                System.Array.Copy(mOffsetList, 0, newList, 0, index);
                System.Array.Copy(mOffsetList, index + NUM_HDR_FTR, newList, index, newList.Length - index);
                mOffsetList = newList;
                // adjust them
                int adjustment = (newList[index] - startCp);
                for (int i = index; i < newList.Length; i++)
                {
                    newList[i] -= adjustment;
                }

            }
        }

        /// <summary> a new section has been added, we need to add a table of cps for the section
        ///</summary>
        /// <param name="sectionIndex">section added
        ///
        ///</param>
        public void sectionInserted(int sectionIndex)
        {
            if (mOffsetList.Length > 0)
            {
                // The six new entries all equal the start of the block they push back, so every
                // story of the new section is empty. Later entries move six places but keep their
                // cp values.
                int[] newList = new int[mOffsetList.Length + NUM_HDR_FTR];
                int index = ((sectionIndex + 1) * NUM_HDR_FTR);
                int startCp = mOffsetList[index];
                System.Array.Copy(mOffsetList, 0, newList, 0, index);
                System.Array.Copy(mOffsetList, index, newList, index + NUM_HDR_FTR, mOffsetList.Length - index);
                for (int i = index; i < index + NUM_HDR_FTR; i++)
                {
                    newList[i] = startCp;
                }
                mOffsetList = newList;
            }

        }

        public void CopyHeadersAndFooters(int destinationIndex, WWDocument document,
            List<HeaderFooter> headersAndFooters,
            bool addedSectionMustHaveHeader, bool addedSectionMustHaveFooter)
        {
            // The new section's block must exist before getHeaderFooter can index it.
            sectionInserted(destinationIndex);

            bool hasHeaderOdd = false;
            bool hasFooterOdd = false;
            foreach (HeaderFooter hf in headersAndFooters)
            {
                // Each lookup reads the offsets as updated by the previous copy.
                HeaderFooter destHf = getHeaderFooter(document, document._sections[destinationIndex],
                 hf.Type, false);
                // follows the style already set up on the section, DO NOT use addedSection, or the ptrPlcF will NOT be correct

                destHf.insertBefore(hf);
                if (hf.Type == HEADER_ODD_INDEX)
                {
                    hasHeaderOdd = true;
                }
                else if (hf.Type == FOOTER_ODD_INDEX)
                {
                    hasFooterOdd = true;
                }

            }

            // if we inserted headers in, but there was no ODD header, then MSWORD won't recognize them
            // so we need to add a blank ODD header
            if (addedSectionMustHaveHeader && !hasHeaderOdd)
            {
                getHeaderFooter(document, document._sections[destinationIndex], HEADER_ODD_INDEX, true);
            }
            if (addedSectionMustHaveFooter && !hasFooterOdd)
            {
                getHeaderFooter(document, document._sections[destinationIndex], FOOTER_ODD_INDEX, true);
            }
        }

        /// <summary> Returns a byte[] representation of the hdd
        ///
        /// </summary>
        ///<returns> the byte representation of the Hdd
        /// </returns>
        public sbyte[] toByteArray()
        {
            // create an array of the appropriate size
            sbyte[] buf = new sbyte[mOffsetList.Length * 4];
            // write out the cps
            for (int i = 0; i < mOffsetList.Length; i++)
            {
                LittleEndian.putInt(buf, i * 4, mOffsetList[i]);
            }
            return buf;
        }
        private void initHeaderFooterTable(WWDocument doc)
        {
            IList<SEPX> seds = doc.SectionTable.Sections;
            // There are six entries for the leading block and six for each section, plus two. With
            // one section that is 14 entries, all zero.
            mOffsetList = new int[((seds.Count + 1) * NUM_HDR_FTR) + 2];
            FontModelImpl fmi = new FontModelImpl(doc.FontTable, doc.AuthorsTable);
            fmi.FSpec = true;
            ElementModel innerFieldModel = new SpecialRangeModel(_subDocTable.HeaderFooterStart,
            _subDocTable.HeaderFooterStart, doc, 2);
            innerFieldModel.insertAfter((ParagraphFormattingModelImpl)null, 0);

            // Only the last entry becomes nonzero, moved by 3 here; updateHeaderFooterOffsets
            // ignores any change whose source is a SpecialRangeModel.
            mOffsetList[mOffsetList.Length - 1] += 3;
        }

        private readonly SubDocumentTable _subDocTable;

        // array of cps
        private int[] mOffsetList;
    }
}
