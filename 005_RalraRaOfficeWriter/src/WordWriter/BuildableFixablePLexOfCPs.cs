/*
 * Holds a Word plex of character positions and lets entries be added and removed before the record
 * is written back. The record buffer holds m_NumRuns+1 four-byte CPs followed by m_NumRuns data
 * structs of m_StructSize bytes each. Original entries stay in that buffer. New ones are
 * CPPlexNode objects in m_RunsToAdd, addressed by indexes after the originals, and deleted entries
 * are marked by setting their CP to Int32.MaxValue. getCP, setCP, getData and incrementCP send an
 * index to either the buffer or the added list. update shifts live CPs after the text changes, and
 * buildWordRecord then returns this record unchanged or has write merge both sets into a fresh
 * record in CP order.
 */
using System;
using System.Collections;
using System.IO;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// This class is for each PlexOfCPs that Microsoft defines in a Word Doc, that will have CPs inserted/deleted by hand
    /// The only 3 examples are Fields, HyperLinks, and Style Reference Marks
    /// </summary>
    class BuildableFixablePLexOfCPs : FixablePLexCPs
    {
        /// <summary>
        /// Set by addRun, deleteRun and update for record type 34; while it stays false,
        /// buildWordRecord returns this record as it is.
        /// </summary>
        internal bool m_MustBeRebuilt;

        /// <summary>
        /// When true, getPLexCPRunsForRange shifts both ends of the range up by 1 before comparing
        /// CPs.
        /// </summary>
        private readonly bool m_CPPointsAfter;
        /// <summary>
        /// Count of original entries marked Int32.MaxValue; subtracted in NumCPs and getRecSize.
        /// </summary>
        private int m_NumDeletedRuns;
        /// <summary>
        /// Entry k of this list is addressed as index m_NumRuns + 1 + k.
        /// </summary>
        private readonly ArrayList m_RunsToAdd;
        /// <summary>
        /// Size given to the constructor, unchanged by edits, unlike getRecSize.
        /// </summary>
        private readonly int m_Size;

        //constructs an instance of a FixablePlexCPs that constructs data
        protected BuildableFixablePLexOfCPs(int aRecType, int aRecSize, int aStructSize, bool aCPPointsAfter)
            : base(aRecType, aRecSize, aStructSize)
        {
            m_CPPointsAfter = aCPPointsAfter;
            m_Size = aRecSize;
            m_StructSize = aStructSize;
            m_RunsToAdd = new ArrayList();
        }

        //constructs a new FixablePlexCPs
        internal BuildableFixablePLexOfCPs(int aRecType, long aRecSize, int aStructSize, Stream aStream, long aRecOffset,
                                           bool aCPPointsAfter)
            : base(aRecType, aRecSize, aStructSize, aStream, aRecOffset)
        {
            m_CPPointsAfter = aCPPointsAfter;
            m_Size = (int) aRecSize;
            m_StructSize = aStructSize;
            m_RunsToAdd = new ArrayList();
        }


        public override string RecordName
        {
            get { return "BuildableFixablePLexOfCPs"; }
        }

        //gets the number of CPs in this PlexOfCPs
        public override int NumCPs
        {
            get
            {
                if (m_NumRuns > 0)
                {
                    // Originals including the terminal CP, plus added, minus deleted: 3 runs, 2
                    // added and 1 deleted give 3 + 1 + 2 - 1 = 5.
                    return (m_NumRuns + 1 + m_RunsToAdd.Count - m_NumDeletedRuns);
                }
                return 0;
            }
        }

        public int OriginalSize
        {
            get { return m_Size; }
        }

        public override int getCP(int aIndex)
        {
            // Indexes 0 to m_NumRuns are in the record buffer; the base call returns 0 when there
            // are no original runs.
            if (aIndex < m_NumRuns + 1)
            {
                return (base.getCP(aIndex));
            }
            if (aIndex < m_NumRuns + 1 + m_RunsToAdd.Count)
            {
                return ((CPPlexNode) m_RunsToAdd[aIndex - m_NumRuns - 1]).m_CP;
            }
            throw new SAInternalException("0103: %1: %0 CP index is invalid, or %0 is corrupted",
                new[] {RecordName, "getCP"});
        }

        public override sbyte[] getData(int aIndex)
        {
            //the last CP has no data
            if (aIndex == m_NumRuns)
            {
                // Index m_NumRuns is the terminal CP, which has no struct.
                return null;
            }
            if (aIndex < m_NumRuns)
            {
                var temp = new sbyte[m_StructSize];
                // Structs follow all m_NumRuns + 1 CPs: with 3 runs and 2-byte structs, index 1
                // starts at 16 + 2 = 18.
                int substart = (m_NumRuns + 1)*4 + (aIndex)*m_StructSize;
                System.Array.Copy(m_FirstChunk.m_Buffer, substart, temp, 0, m_StructSize);
                return temp;
            }
            if (aIndex < m_NumRuns + 1 + m_RunsToAdd.Count)
            {
                int index = aIndex - (m_NumRuns + 1);
                return ((CPPlexNode) m_RunsToAdd[index]).m_Data;
            }
            throw new SAInternalException("0103: %1: %0 CP index is invalid, or %0 is corrupted",
                new[] {RecordName, "getData, 2"});
        }

        public override void setCP(int aIndex, int aNewCP)
        {
            // Original indexes are written into the buffer; added-run indexes change the
            // CPPlexNode in memory.
            if (aIndex < m_NumRuns + 1)
            {
                base.setCP(aIndex, aNewCP);
                return;
            }
            if (aIndex < m_NumRuns + 1 + m_RunsToAdd.Count)
            {
                ((CPPlexNode) m_RunsToAdd[aIndex - m_NumRuns - 1]).m_CP = aNewCP;
                return;
            }
            throw new SAInternalException("0103: %1: %0 CP index is invalid, or %0 is corrupted",
                new[] {RecordName, "setCP"});
        }

        internal void addRun(CPPlexNode aRun)
        {
            // Appended, not sorted; write merges added runs in list order, so their order relative
            // to each other in the output is the order in which they were added.
            m_RunsToAdd.Add(aRun);
            m_MustBeRebuilt = true;
        }

        internal void deleteRun(int aIndex)
        {
            // Deleting an entry that is already deleted does nothing, so m_NumDeletedRuns counts
            // each entry once.
            if (getCP(aIndex) != Int32.MaxValue)
            {
                setCP(aIndex, Int32.MaxValue);
                m_NumDeletedRuns++;
                m_MustBeRebuilt = true;
            }
        }

        internal PLexCPRun[] getPLexCPRunsForRange(int aStartCP, int aEndCP, bool removeOriginals)
        {
            // With no original runs the result is null, not an empty array.
            if (m_NumRuns == 0)
            {
                return null;
            }
            // Field records store CPs relative to their BaseCP, so the range is moved into that
            // base and the results are moved back.
            int offSet = 0;
            if (this is BuildableWordRecordFLD)
            {
                offSet = ((BuildableWordRecordFLD) this).BaseCP;
            }
            var runList = new ArrayList();

            int i = 0;
            // Example with BaseCP 100, aStartCP 150 and aEndCP 160, and CPs not pointing after:
            // the scan covers stored CPs from 50 up to but not including 60.
            int tempStart = m_CPPointsAfter ? aStartCP - offSet + 1 : aStartCP - offSet;
            int tempEnd = m_CPPointsAfter ? aEndCP - offSet + 1 : aEndCP - offSet;
            // Skips entries before the range and deleted entries; only the original entries,
            // including the terminal CP, are scanned, never m_RunsToAdd.
            while (i < m_NumRuns + 1 && (getCP(i) < tempStart || getCP(i) == Int32.MaxValue))
            {
                i++;
            }

            PLexCPRun run;
            while (i < m_NumRuns + 1 && (getCP(i) < tempEnd || getCP(i) == Int32.MaxValue))
            {
                if (getCP(i) != Int32.MaxValue)
                {
                    // The CP is made relative to aStartCP, so a stored 55 becomes 55 + 100 - 150 =
                    // 5; if the terminal CP falls in range, its data is null.
                    run = new PLexCPRun(getCP(i) + offSet - aStartCP, getData(i));
                    runList.Add(run);
                    if (removeOriginals)
                    {
                        // Removal only marks the entry, so the indexes of later entries stay the
                        // same during the scan.
                        deleteRun(i);
                    }
                }
                i++;
            }
            var returnRuns = new PLexCPRun[runList.Count];

            int j = 0;
            foreach (PLexCPRun run1 in runList)
            {
                returnRuns[j] = run1;
                j++;
            }
            return returnRuns;
        }

        public override int incrementCP(int aIndex, int aCPIncrement)
        {
            // Accepts added-run indexes too, because it goes through this class's getCP and setCP.
            if (aIndex >= 0 && aIndex < m_NumRuns + 1 + m_RunsToAdd.Count)
            {
                int cp = getCP(aIndex);
                cp += aCPIncrement;
                setCP(aIndex, cp);
                return cp;
            }

            throw new SAInternalException("0103: %1: %0 CP index is invalid, or %0 is corrupted",
                new[] {RecordName, "incrementCP"});
        }

        internal override void update(PieceTableLookup aLkUp, int aFldRecBaseCP, int aBaseCPCorrection)
        {
            // Type 34 records are always rebuilt, and write emits nothing for them.
            if (mRecType == 34)
            {
                m_MustBeRebuilt = true;
            }
            if (NumCPs == 0) return;

            // Deleted entries keep Int32.MaxValue instead of being shifted.
            for (int i = 0; i < m_NumRuns + 1; i++)
            {
                if (getCP(i) != Int32.MaxValue)
                {
                    // The shift is the lookup's correction at the absolute CP minus the correction
                    // already applied at the base.
                    int cpOrg = getCP(i) + aFldRecBaseCP;
                    int cpAfter = aLkUp.getCPCorrection(cpOrg);
                    int dCP = cpAfter - aBaseCPCorrection;
                    incrementCP(i, dCP);
                }
            }
            for (int i = 0; i < m_RunsToAdd.Count; i++)
            {
                // Added runs look up the correction at their reference CP, not their current one,
                // and the shift is then added to m_CP.
                int cpOrg = ((CPPlexNode) m_RunsToAdd[i]).m_RefCPForUpdate + aFldRecBaseCP;
                int cpAfter = aLkUp.getCPCorrection(cpOrg);
                int dCP = cpAfter - aBaseCPCorrection;
                incrementCP(i + m_NumRuns + 1, dCP);
            }
        }

        public override int getRecSize()
        {
            // Each live run takes a CP and a struct, plus 4 bytes for the terminal CP: 3 runs, 2
            // added and 1 deleted with 2-byte structs give 4 × 6 + 4 = 28.
            int recSize = (((m_NumRuns + m_RunsToAdd.Count - m_NumDeletedRuns)*(4 + m_StructSize))) + 4;
            return recSize;
        }

        internal WordRecord buildWordRecord()
        {
            if (NumCPs == 0)
            {
                return null;
            }
            WordRecord recToReturn;
            DataChunk cp;

            // Such records get a buffer of the computed size, but with a chunk size of 0, so none
            // of their entries are written.
            if (mRecType == 12) // 12 is fields
            {
                recToReturn = new WordRecord(getRecSize());
                cp = recToReturn.m_FirstChunk;
                cp.m_Size = 0;
                return recToReturn;
            }
            if (!m_MustBeRebuilt)
            {
                // An unedited record is returned as itself, keeping its original bytes.
                return this;
            }
            recToReturn = new WordRecord(getRecSize());
            cp = recToReturn.m_FirstChunk;
            // The chunk size is what write reports, which is 0 if it stops early.
            int size = write(cp.m_Buffer, 0);
            cp.m_Size = size;
            return recToReturn;
        }

        internal int write(sbyte[] aBuffer, int aOffset)
        {
            if (mRecType == 34)
            {
                return 0;
            }

            int origInd = 0;
            int newInd = 0;
            int bytesWritten = 0;
            int beginCPOffset = aOffset;
            // CPs start at aOffset, and structs start after room for NumCPs four-byte CPs.
            int beginDataOffSet = aOffset + NumCPs*4;
            bool finishedOriginal = false;
            bool finishedNew = m_RunsToAdd.Count == 0;
            while (!finishedOriginal || !finishedNew)
            {
                int tempCPVal = getCP(origInd);

                // Deleted originals are left out of the output.
                if (!finishedOriginal && tempCPVal == Int32.MaxValue)
                {
                    origInd++;
                }
                else
                {
                    int getIndex = -1;

                    // Merge step: take the original if its CP is below the next added CP or no
                    // added runs remain; on equal CPs the added run goes first.
                    if (!finishedOriginal && (finishedNew || tempCPVal < getCP(m_NumRuns + 1 + newInd)))
                    {
                        getIndex = origInd;
                        origInd++;
                    }
                    else
                    {
                        getIndex = m_NumRuns + 1 + newInd;
                        newInd++;
                        // newInd is stepped back so that later getCP calls in the comparison stay
                        // in range, and finishedNew stops it from being used.
                        if (newInd == m_RunsToAdd.Count)
                        {
                            finishedNew = true;
                            newInd--;
                        }
                    }
                    int Cp = getCP(getIndex);
                    RalraRa.OfficeWriter.Shared.UnsignedInt32i.putValue(aBuffer, beginCPOffset, Cp);
                    var data = getData(getIndex);
                    // A run with no data ends the write with 0 bytes reported.
                    if (data == null)
                    {
                        return (0);
                    }
                    Array.Copy(data, 0, aBuffer, beginDataOffSet, m_StructSize);
                    beginCPOffset += 4;
                    beginDataOffSet += m_StructSize;
                    bytesWritten += 4 + m_StructSize;
                }

                // origInd stops at m_NumRuns, so the terminal original CP is not written inside
                // the loop; it is stepped back to keep getCP in range.
                if (origInd == m_NumRuns)
                {
                    finishedOriginal = true;
                    origInd--;
                }
            }

            // The terminal CP comes from the original buffer and is written after all runs.
            RalraRa.OfficeWriter.Shared.UnsignedInt32i.putValue(aBuffer, beginCPOffset, getCP(m_NumRuns));
            bytesWritten += 4;
            return (bytesWritten);
        }
    }
}
