namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A textbox break descriptor and the textbox text range it covers.</summary>
    internal sealed class TbkdNode : GenericPropertyNode
    {
        public TbkdNode(int start, int end, Tbkd tbkd) : base(start, end, (object) tbkd)
        {
        }

        public Tbkd Tbkd
        {
            get { return (Tbkd) _buf; }
        }

        public override sbyte[] Bytes
        {
            get { return Tbkd.toByteArray(); }
        }
    }
}
