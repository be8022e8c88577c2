namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A drawing atom whose data is a fixed number of 32-bit values, kept in mValues in the
    /// order they are stored.
    /// </summary>
    internal abstract class EscherIntsRecord : EscherRecord
    {
        protected readonly int[] mValues;

        protected EscherIntsRecord(int aCount)
        {
            mValues = new int[aCount];
        }

        public override int RecordSize
        {
            get { return HEADER_SIZE + mValues.Length * 4; }
        }

        public override int fillFields(sbyte[] data, int offset, EscherRecordFactory recordFactory)
        {
            int length = readHeader(data, offset);
            for (int i = 0; i < mValues.Length; i++)
                mValues[i] = LittleEndian.getInt(data, offset + HEADER_SIZE + i * 4);
            return HEADER_SIZE + length;
        }

        public override int serialize(int offset, sbyte[] data)
        {
            writeHeader(data, offset, mValues.Length * 4);
            for (int i = 0; i < mValues.Length; i++)
                LittleEndian.putInt(data, offset + HEADER_SIZE + i * 4, mValues[i]);
            return RecordSize;
        }
    }
}
