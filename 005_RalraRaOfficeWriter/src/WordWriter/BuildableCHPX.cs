using RalraRa.OfficeWriter.Shared;
namespace RalraRa.OfficeWriter.WordWriter
{
    using System.Collections;


    /// <summary> this class represents the CHP bintable.  This
    /// table is an array of File Offsets (FCs) and a pointer array.
    /// </summary>
    internal class BuildableCHPX : BuildableFKP
    {
        protected internal override FCNode createFinalFCNode(System.Int32 aFinalFC)
        {
            return new CharacterFormatEntry(null, aFinalFC);
        }

        /**
        * Build and return the needed CHP FKP for the stream.  This should
        * be only called by the builder after the FCs have been compressed.
        *
        * @return the valid CHPX record
        */

        internal override WordRecordFKP[] buildWordRecordFKP(int aLastFinalFC)
        {
            ArrayList retval = new ArrayList();
            int i;
            WordRecordCHPX curr;
            CharacterFormatEntry node;

            int size = this.m_FCNodes.Count;

            curr = new WordRecordCHPX();

            for (i=0; i < size; i++)
            {
                node = (CharacterFormatEntry) getNode(i);

                // This uses <=, where the paragraph version uses <, so a CHPX page is closed even
                // when the run would fit exactly.
                if (curr.UnusedSize <= node.RunSize)
                {
                    FCNode last;
                    int nodeFC;

                    last = this.getNode(i);
                    nodeFC = last.FC;

                    curr.addFormatEntry(
                          (CharacterFormatEntry) createFinalFCNode(nodeFC));

                    retval.Add(curr);
                    curr = new WordRecordCHPX();
                }

                // The first node's FC is replaced with aLastFinalFC, so the first run starts
                // there.
                if (i == 0)
                {
                    node.FC = aLastFinalFC;
                }

                curr.addFormatEntry(node);
            }

            if (curr.NumRuns > 0)
            {
                retval.Add(curr);
            }

            return((WordRecordFKP[]) SupportClass.ICollectionSupport.ToArray(retval, m_NullFKP));
        }
    }
}
