/*
 * Wraps a FileShapeAddress as a property node between start and end, so the node's bytes and its
 * debug text both come from that one address object.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    using System;

    internal class FSPANode : GenericPropertyNode
    {

        // CONSTRUCTORS
        public FSPANode(int start, int end, FileShapeAddress buf)
            : base(start, end, buf)
        {

        }

        // ACCESSORS

        public override sbyte[] Bytes
        {
            get { return ((FileShapeAddress)_buf).toByteArray(); }
        }

        public FileShapeAddress FileShapeAddress
        {
            get { return (FileShapeAddress)_buf; }
        }

        public override String ToDebugString()
        {
            return FileShapeAddress.ToDebugString();
        }

    }
}
