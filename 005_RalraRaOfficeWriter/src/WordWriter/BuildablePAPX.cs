using RalraRa.OfficeWriter.Shared;
namespace RalraRa.OfficeWriter.WordWriter
{
    using System.Collections;

    /**
     * this class represents the PAP bintable.  This built table is an array
     * of File Offsets (FCs) and a pointer to an array of PAPX objects.  It is
     * assumed that serialization will happen prior to calling this method so
     * correct Pointers are what we need to have.
     */
    internal class BuildablePAPX : BuildableFKP
    {
        /**
        * Build and return the needed PAP FKP for the stream.  This should
        * be only called by the builder after the FCs have been compressed.
        *
        * @return the valid PAP record
        */

        internal override WordRecordFKP[] buildWordRecordFKP(int aLastFinalFC)
        {
            ArrayList retval = new ArrayList();
            int i;
            WordRecordPAPX curr;
            ParagraphFormatEntry node;
            int nodeFC;

            int size = this.m_FCNodes.Count;

            curr = new WordRecordPAPX();

            for (i = 0; i < size; i++)
            {
                node = (ParagraphFormatEntry) getNode(i);

                // A page is closed only when the run does not fit; it then gets a closing FC and
                // the node starts a new page.
                if (curr.UnusedSize < node.RunSize)
                {
                    FCNode last;

                    last = this.getNode(i);
                    nodeFC = last.FC;

                    curr.addFormatEntry(
                          (ParagraphFormatEntry) createFinalFCNode(nodeFC));

                    retval.Add(curr);
                    curr = new WordRecordPAPX();
                }

                // The first node's FC is replaced with aLastFinalFC, as in the CHPX version.
                if (i == 0)
                    node.FC = aLastFinalFC;

                curr.addFormatEntry(node);
            }

            if (curr.NumRuns > 0)
                retval.Add(curr);

            return((WordRecordFKP[]) SupportClass.ICollectionSupport.ToArray(retval, m_NullFKP));
        }

        protected internal override FCNode createFinalFCNode(System.Int32 aFinalFC)
        {
            return new ParagraphFormatEntry(null, aFinalFC, null);
        }
    }
}
