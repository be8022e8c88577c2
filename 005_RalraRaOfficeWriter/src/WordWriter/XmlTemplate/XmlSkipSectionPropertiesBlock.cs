using System;
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    /// <summary>
    /// skips the section properties element retainded during a previous repetition of a group for a special group section break
    /// </summary>
    internal class XmlSkipSectionPropertiesBlock : XmlBlock
    {
        public XmlSkipSectionPropertiesBlock(DocumentPartProperties documentPartProperties, PathToElement path) : base(documentPartProperties)
        {
            // Cloned because ProcessingRead calls Path.Exit, which would otherwise change the
            // caller's path.
            Path = path.Clone();
        }

        protected override bool PreProcessElement(XmlPreProcessingReader reader)
        {
            throw new InvalidOperationException("Skip Blocks cannot be created during preprocess");
        }

        protected override void ProcessingRead(XmlProcessingReader reader)
        {
            // if we are at the path, skip the element there entirely
            if (Path.Equals(reader.Path))
            {
                // Skipping leaves the block in place, so other matching elements can still be
                // skipped.
                reader.SkipElement();
            }
            // if we are outside the path, exit to the desired level
            else if (Path.IsAncestor(reader.Path))
            {
                Path.Exit();
                reader.SkipUntilPath(Path);
            }
            // continue the loop while inside the path, because there may be other elements within the element that need to be skipped
        }
        /// <summary>
        /// A null Path marks the single block per process; see Equals.
        /// </summary>
        protected PathToElement Path { get; set; }
        public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {}

        public override void Rewrite(XmlWriter writer)
        {}

        public override bool Equals(object obj)
        {
            XmlSkipSectionPropertiesBlock other = obj as XmlSkipSectionPropertiesBlock;
            if (other == null)
                return false;
            // exploiting a null path to identify one block per process, so we need to ensure no path gets replaced by a null path
            if (Path == null && other.Path == null)
                return true;
            if (Path == null)
                return false;
            // Calls other.Path.Equals, so if other has a null Path while this one's is set, a
            // NullReferenceException is thrown.
            return other.Path.Equals(Path);
        }
    }
}
