using System.IO;

using RalraRa.OfficeWriter.Shared;
/// <summary> this class represents the CHP and PAP bintable.  Both of these
/// tables are an array of File Offsets (FCs).  The difference between the
/// two is the PLCs that reference them.
/// </summary>
///
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// Base class for the character and paragraph bin-table builders. The inherited size, read and
    /// write do nothing here, and the real output comes from buildWordRecordFKP.
    /// </summary>
    internal abstract class BuildableFKP : BuildablePLexFCs
    {
        internal abstract WordRecordFKP[] buildWordRecordFKP(int aLastFinalFC);

        internal override int Size
        {
            get { return 0; }
        }

        protected internal override int read(Stream aStream, int aRecSize)
        {
            return 0;
        }

        protected internal override int write(sbyte[] aBuffer, int aOffset)
        {
            return 0;
        }

        /// <summary>
        /// An empty array, also used as the type template when converting lists to arrays.
        /// </summary>
        internal static readonly WordRecordFKP[] m_NullFKP = new WordRecordFKP[0];
    }

}
