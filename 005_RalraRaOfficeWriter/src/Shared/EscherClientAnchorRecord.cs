namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The client anchor of a shape (0xF010). In a cell anchor the data starts with 18 bytes of
    /// anchor fields (flag, then column/offset and row/offset of both corners); a short record
    /// (Word's form) has no such fields and holds only its RemainingData. A new anchor is Word's
    /// form: short, with four zero bytes.
    /// </summary>
    internal class EscherClientAnchorRecord : EscherRecord
    {
        public const short RECORD_ID = unchecked((short)0xF010);
        private const int ANCHOR_FIELDS_SIZE = 18;

        private sbyte[] mAnchorFields = new sbyte[ANCHOR_FIELDS_SIZE];
        private sbyte[] mRemainingData = new sbyte[4];

        public EscherClientAnchorRecord()
        {
            RecordId = RECORD_ID;
            ShortRecord = true;
        }

        public bool ShortRecord { get; set; }

        public sbyte[] RemainingData
        {
            get { return mRemainingData; }
            set { mRemainingData = value ?? new sbyte[0]; }
        }

        public override int RecordSize
        {
            get { return HEADER_SIZE + (ShortRecord ? 0 : ANCHOR_FIELDS_SIZE) + mRemainingData.Length; }
        }

        public override int fillFields(sbyte[] data, int offset, EscherRecordFactory recordFactory)
        {
            int length = readHeader(data, offset);
            int pos = offset + HEADER_SIZE;
            ShortRecord = length < ANCHOR_FIELDS_SIZE;
            if (!ShortRecord)
            {
                mAnchorFields = copy(data, pos, ANCHOR_FIELDS_SIZE);
                pos += ANCHOR_FIELDS_SIZE;
            }
            mRemainingData = copy(data, pos, offset + HEADER_SIZE + length - pos);
            return HEADER_SIZE + length;
        }

        public override int serialize(int offset, sbyte[] data)
        {
            int size = RecordSize;
            writeHeader(data, offset, size - HEADER_SIZE);
            int pos = offset + HEADER_SIZE;
            if (!ShortRecord)
            {
                System.Array.Copy(mAnchorFields, 0, data, pos, ANCHOR_FIELDS_SIZE);
                pos += ANCHOR_FIELDS_SIZE;
            }
            System.Array.Copy(mRemainingData, 0, data, pos, mRemainingData.Length);
            return size;
        }
    }
}
