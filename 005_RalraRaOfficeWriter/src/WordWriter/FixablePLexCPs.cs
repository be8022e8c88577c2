using System.IO;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// This class is for each PlexOfCPs that Microsoft defines in a Word Doc, that cannot have CPs inserted/deleted by hand
    /// Examples of this class are Bookmarks, revision marks, annotations, comments, endnotes,
    /// footnotes, fields info
    /// </summary>
    class FixablePLexCPs : WordRecord
    {
        /// <summary>
        /// Number of structs; the CP array always has one more entry than this.
        /// </summary>
        protected readonly int m_NumRuns;
        private readonly long m_RecOffset;

        protected int m_StructSize;


        protected internal readonly int mRecType;

        //id for each type of plcpa ex) Bookmarks, Endnotes, Footnotes, etc
        protected FixablePLexCPs(int aRecType, int aRecSize, int aStructSize) : base(aRecSize)
        {
            m_StructSize = aStructSize;
            // A record of n runs holds n+1 four-byte CPs followed by n structs, so its size is 4 +
            // n*(4 + struct size). Example: a 40-byte record with 8-byte structs gives (40-4)/12 =
            // 3 runs and 4 CPs.
            m_NumRuns = (aRecSize - 4)/(4 + aStructSize);
            mRecType = aRecType;
        }

        //constructs a new FixablePlexCPs
        internal FixablePLexCPs(int aRecType, long aRecSize, int aStructSize, Stream aStream, long aRecOffset)
            : base((int) aRecSize, aStream, aRecOffset)
        {
            m_StructSize = aStructSize;
            m_NumRuns = ((int) aRecSize - 4)/(4 + aStructSize);
            m_RecOffset = aRecOffset;
            mRecType = aRecType;
        }

        /// <summary>
        /// get the record Offset for this FixablePlecCPs
        /// </summary>
        public long RecordOffset
        {
            get { return m_RecOffset; }
        }

        /// <summary>
        /// get the name of the record
        /// </summary>
        public virtual string RecordName
        {
            get { return "FixablePlexOfCPs"; }
        }

        //gets the number of CPs in this PlexOfCPs
        /// <summary>
        /// gets the number of CPs in this PlexOfCPs
        /// </summary>
        public virtual int NumCPs
        {
            get
            {
                // A record with no runs reports no CPs at all rather than a single CP.
                if (m_NumRuns > 0)
                {
                    return m_NumRuns + 1;
                }
                return 0;
            }
        }


        /// <summary>
        /// gets the plex of cp at a specified index
        /// </summary>
        /// <param name="aIndex"></param>
        /// <returns></returns>
        public virtual int getCP(int aIndex)
        {
            // Empty records answer 0 for any index instead of throwing.
            if (m_NumRuns == 0) return 0;

            if ((aIndex >= 0 && aIndex < m_NumRuns + 1))
                return getUnsignedInt32(4*aIndex);
            throw new SAInternalException("0103: %1: %0 CP index is invalid, or %0 is corrupted",
                new[] {RecordName, "getCP"});
        }


        /// <summary>
        /// set a the Plex of CP for a given index
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aNewCP"></param>
        public virtual void setCP(int aIndex, int aNewCP)
        {
            if (aIndex >= 0 && aIndex < m_NumRuns + 1)
                putUnsignedInt32(4*aIndex, aNewCP);
            else throw new SAInternalException("0103: %1: %0 CP index is invalid, or %0 is corrupted",
                new[] {RecordName, "setCP"});
        }

        /// <summary>
        /// increment a CP by an amount and return the new CP
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aCPIncrement"></param>
        /// <returns></returns>
        public virtual int incrementCP(int aIndex, int aCPIncrement)
        {
            if (aIndex >= 0 && aIndex < m_NumRuns + 1)
            {
                int cp = getUnsignedInt32(4*aIndex);
                cp += aCPIncrement;
                putUnsignedInt32(4*aIndex, cp);
                return cp;
            }

            throw new SAInternalException("0103: %1: %0 CP index is invalid, or %0 is corrupted",
                new[] {RecordName, "incrementCP"});
        }

        /// <summary>
        /// get the data associated with a CP stored in Plex of Ops
        /// </summary>
        /// <param name="aIndex"></param>
        /// <returns></returns>
        public virtual sbyte[] getData(int aIndex)
        {
            // Only runs have data; the last CP has no struct, so index m_NumRuns is rejected here.
            if ((aIndex >= 0 && aIndex < m_NumRuns))
            {
                var temp = new sbyte[m_StructSize];
                // Data starts after the whole CP array, so struct i lives at (runs+1)*4 +
                // i*structSize.
                System.Array.Copy(m_FirstChunk.m_Buffer, (m_NumRuns + 1)*4 + (aIndex)*m_StructSize, temp, 0, m_StructSize);
                return temp;
            }
            throw new SAException(RecordName + " data index is invalid, or " + RecordName + " is corrupted");
        }

        /// <summary>
        /// the document has just been updated, so now we must correct the CPs in this structure
        /// </summary>
        /// <param name="aLkUp"></param>
        /// <param name="aFldRecBaseCP"></param>
        /// <param name="aBaseCPCorrection"></param>
        internal virtual void update(PieceTableLookup aLkUp, int aFldRecBaseCP, int aBaseCPCorrection)
        {
            int numCPs = NumCPs;
            for (int i = 0; i < numCPs; i++)
            {
                // Stored CPs are relative to aFldRecBaseCP; the lookup works on absolute CPs and
                // the base correction is taken off so a record whose base has itself moved is not
                // shifted twice.
                int cpOrg = getCP(i) + aFldRecBaseCP;
                int cpAfter = aLkUp.getCPCorrection(cpOrg);
                int dCP = cpAfter - aBaseCPCorrection;
                incrementCP(i, dCP);
            }
        }
    }
}
