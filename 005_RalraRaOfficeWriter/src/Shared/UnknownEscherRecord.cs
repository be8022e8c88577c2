namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A drawing record of a kind this code does not read; its data is kept as it is.
    /// </summary>
    internal class UnknownEscherRecord : EscherRecord
    {
        private sbyte[] mData = new sbyte[0];

        public UnknownEscherRecord() { }

        public sbyte[] Data
        {
            get { return mData; }
            set { mData = value ?? new sbyte[0]; }
        }

        public override int RecordSize
        {
            get { return HEADER_SIZE + mData.Length; }
        }

        public override int fillFields(sbyte[] data, int offset, EscherRecordFactory recordFactory)
        {
            int length = readHeader(data, offset);
            mData = copy(data, offset + HEADER_SIZE, length);
            return HEADER_SIZE + length;
        }

        public override int serialize(int offset, sbyte[] data)
        {
            writeHeader(data, offset, mData.Length);
            System.Array.Copy(mData, 0, data, offset + HEADER_SIZE, mData.Length);
            return RecordSize;
        }
    }
}
