namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// Just a plain ol' Plex of CP
    /// </summary>
    class CPPlexNode
    {
        /// <summary>
        /// Placed into the output table; m_RefCPForUpdate is what update looks up to shift it.
        /// </summary>
        internal int m_CP;
        internal sbyte[] m_Data;
        internal int m_RefCPForUpdate;

        internal CPPlexNode(int aCP, sbyte[] aData, int aRefCPForUpdate)
        {
            m_CP = aCP;
            m_Data = aData;
            m_RefCPForUpdate = aRefCPForUpdate;
        }
    }
}
