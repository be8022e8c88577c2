namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The shape record (0xF00A): the shape id and its flags; the shape type is the instance.
    /// </summary>
    internal class EscherSpRecord : EscherRecord
    {
        public const short RECORD_ID = unchecked((short)0xF00A);

        public EscherSpRecord()
        {
            RecordId = RECORD_ID;
            Options = 0x0002;
        }

        public int ShapeId { get; set; }

        public int Flags { get; set; }

        public override int RecordSize
        {
            get { return HEADER_SIZE + 8; }
        }

        public override int fillFields(sbyte[] data, int offset, EscherRecordFactory recordFactory)
        {
            int length = readHeader(data, offset);
            ShapeId = LittleEndian.getInt(data, offset + 8);
            Flags = LittleEndian.getInt(data, offset + 12);
            return HEADER_SIZE + length;
        }

        public override int serialize(int offset, sbyte[] data)
        {
            writeHeader(data, offset, 8);
            LittleEndian.putInt(data, offset + 8, ShapeId);
            LittleEndian.putInt(data, offset + 12, Flags);
            return RecordSize;
        }
    }
}
