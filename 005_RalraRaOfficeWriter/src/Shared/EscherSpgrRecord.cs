namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The shape group record (0xF009): the group's coordinate rectangle.
    /// </summary>
    internal class EscherSpgrRecord : EscherRecord
    {
        public const short RECORD_ID = unchecked((short)0xF009);

        public EscherSpgrRecord()
        {
            RecordId = RECORD_ID;
            Options = 0x0001;
        }

        public int RectX1 { get; set; }
        public int RectY1 { get; set; }
        public int RectX2 { get; set; }
        public int RectY2 { get; set; }

        public override int RecordSize
        {
            get { return HEADER_SIZE + 16; }
        }

        public override int fillFields(sbyte[] data, int offset, EscherRecordFactory recordFactory)
        {
            int length = readHeader(data, offset);
            RectX1 = LittleEndian.getInt(data, offset + 8);
            RectY1 = LittleEndian.getInt(data, offset + 12);
            RectX2 = LittleEndian.getInt(data, offset + 16);
            RectY2 = LittleEndian.getInt(data, offset + 20);
            return HEADER_SIZE + length;
        }

        public override int serialize(int offset, sbyte[] data)
        {
            writeHeader(data, offset, 16);
            LittleEndian.putInt(data, offset + 8, RectX1);
            LittleEndian.putInt(data, offset + 12, RectY1);
            LittleEndian.putInt(data, offset + 16, RectX2);
            LittleEndian.putInt(data, offset + 20, RectY2);
            return RecordSize;
        }
    }
}
