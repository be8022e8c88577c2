using System.IO;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// Handles fields
    /// </summary>
    sealed class BuildableWordRecordFLD : BuildableFixablePLexOfCPs
    {
        internal readonly int m_BaseCP;
        internal int m_NumMergeFields = -1;
        internal readonly int m_SubDoc = -1;

        /// <summary>
        /// Field structs are 2 bytes and field CPs point at their character, not after it.
        /// </summary>
        internal BuildableWordRecordFLD(int aRecType, long aSize, int aBaseCP) : base(aRecType, (int) aSize, 2, false)
        {
            m_BaseCP = aBaseCP;
        }

        internal BuildableWordRecordFLD(int aRecType, long aRecSize, Stream aStream, long aRecOffset, int aBaseCP,
                                        int aSubDoc)
            : base(aRecType, aRecSize, 2, aStream, aRecOffset, false)
        {
            m_BaseCP = aBaseCP;
            m_SubDoc = aSubDoc;
        }

        internal int BaseCP
        {
            get { return m_BaseCP; }
        }

        /// <summary>
        /// Walk the list of fields in this fldrec and delete
        /// all fields that are MERGEFIELD or ADDRESSBLOCK
        /// </summary>
        public void removeAllMergeFieldsFields()
        {
            // Each merge or address block field is removed from its begin mark through its end
            // mark, so the field's nested runs go too.
            for (int i = 0; i < m_NumRuns; i++)
            {
                int fld = getFLD(i);
                //if this is a complex merge field 
                if ((fld & 31) == 19 && (((fld & 65280) >> 8) == 59)) //Merge field
                {
                    // Runs are deleted up to a mark whose low 5 bits are 21, which is then deleted
                    // too. A begin with no later end mark runs past the table and throws.
                    while ((fld & 31) != 21)
                    {
                        deleteRun(i);
                        i++;
                        fld = getFLD(i);
                    }
                    deleteRun(i);
                }
                else if ((fld & 31) == 19 && (((fld & 65280) >> 8) == 41)) //address block
                {
                    while ((fld & 31) != 21)
                    {
                        deleteRun(i);
                        i++;
                        fld = getFLD(i);
                    }
                    deleteRun(i);
                }
            }
            m_MustBeRebuilt = true;
        }

        /// <summary>
        /// get flg byte of the field at index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        internal int getFLD(int index)
        {
            // Field flags sit after the CP array at 2 bytes per run.
            return getUnsignedInt16((index)*2 + (m_NumRuns + 1)*4);
        }

        /// <summary>
        /// In this struct, the flg is composed of 2 bytes.  Each byte has 8 bits that
        /// signify some boolean value of the field.  This method takes in the index
        /// in the array of flg's and sets the given bit of the 2 byte flg to the given value
        /// </summary>
        /// <param name="index">index of flg in plex of cp</param>
        /// <param name="offsetWithinData"></param>
        /// <param name="bit"></param>
        internal void setFieldBit(int index, int offsetWithinData, bool bit)
        {
            // Bit offsets 8 to 15 fall in the second byte of the 2-byte flag.
            if (offsetWithinData > 7)
            {
                putBit(index*2 + (m_NumRuns + 1)*4 + 1, offsetWithinData - 8, bit);
            }
            else
            {
                putBit(index*2 + (m_NumRuns + 1)*4, offsetWithinData, bit);
            }
        }
    }
}
