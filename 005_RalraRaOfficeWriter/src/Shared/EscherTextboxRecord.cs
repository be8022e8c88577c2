namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The client text box of a shape (0xF00D); in Word it holds the text box id.
    /// </summary>
    internal class EscherTextboxRecord : EscherRecord
    {
        public const short RECORD_ID = unchecked((short)0xF00D);
        private sbyte[] mData = new sbyte[0];

        public EscherTextboxRecord()
        {
            RecordId = RECORD_ID;
        }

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
