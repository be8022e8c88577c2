namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The client data of a shape (0xF011); in Word a 4-byte value.
    /// </summary>
    internal class EscherClientDataRecord : EscherRecord
    {
        public const short RECORD_ID = unchecked((short)0xF011);
        private sbyte[] mRemainingData = new sbyte[0];

        public EscherClientDataRecord()
        {
            RecordId = RECORD_ID;
        }

        public sbyte[] RemainingData
        {
            get { return mRemainingData; }
            set { mRemainingData = value ?? new sbyte[0]; }
        }

        public override int RecordSize
        {
            get { return HEADER_SIZE + mRemainingData.Length; }
        }

        public override int fillFields(sbyte[] data, int offset, EscherRecordFactory recordFactory)
        {
            int length = readHeader(data, offset);
            mRemainingData = copy(data, offset + HEADER_SIZE, length);
            return HEADER_SIZE + length;
        }

        public override int serialize(int offset, sbyte[] data)
        {
            writeHeader(data, offset, mRemainingData.Length);
            System.Array.Copy(mRemainingData, 0, data, offset + HEADER_SIZE, mRemainingData.Length);
            return RecordSize;
        }
    }
}
