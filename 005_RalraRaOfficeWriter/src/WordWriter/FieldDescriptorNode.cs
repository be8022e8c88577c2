namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A field character (begin, separator or end) at a position, with its descriptor.</summary>
    internal sealed class FieldDescriptorNode : GenericPropertyNode
    {
        public FieldDescriptorNode(int start, int end, FieldDescriptor fd) : base(start, end, (object) fd)
        {
        }

        public FieldDescriptor FieldDescriptor
        {
            get { return (FieldDescriptor) _buf; }
        }

        public override sbyte[] Bytes
        {
            get { return FieldDescriptor.toByteArray(); }
        }
    }
}
