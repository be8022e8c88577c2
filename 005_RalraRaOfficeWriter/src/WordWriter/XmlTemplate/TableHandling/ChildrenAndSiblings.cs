using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
    /// <summary>
    /// What a finalized table part hands to its parent: its child blocks and the blocks that
    /// follow it.
    /// </summary>
    internal class ChildrenAndSiblings
    {
        private readonly FastMergeLinkedList<XmlBlock.PathToBlock> children;
        private readonly FastMergeLinkedList<XmlBlock.PathToBlock> siblings;

        public ChildrenAndSiblings(FastMergeLinkedList<XmlBlock.PathToBlock> children, FastMergeLinkedList<XmlBlock.PathToBlock> siblings)
        {
            this.children = children;
            this.siblings = siblings;
        }

        public FastMergeLinkedList<XmlBlock.PathToBlock> Children
        {
            get { return children; }
        }

        public FastMergeLinkedList<XmlBlock.PathToBlock> Siblings
        {
            get { return siblings; }
        }
    }
}
