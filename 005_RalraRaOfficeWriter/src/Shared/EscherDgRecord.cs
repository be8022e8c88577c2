namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The drawing record (0xF008): the number of shapes and the last shape id used; the drawing
    /// id is the instance.
    /// </summary>
    internal class EscherDgRecord : EscherRecord
    {
        public const short RECORD_ID = unchecked((short)0xF008);

        public EscherDgRecord()
        {
            RecordId = RECORD_ID;
        }

        public int NumShapes { get; set; }

        public int LastMSOSPID { get; set; }

        public override int RecordSize
        {
            get { return HEADER_SIZE + 8; }
        }

        public override int fillFields(sbyte[] data, int offset, EscherRecordFactory recordFactory)
        {
            int length = readHeader(data, offset);
            NumShapes = LittleEndian.getInt(data, offset + 8);
            LastMSOSPID = LittleEndian.getInt(data, offset + 12);
            return HEADER_SIZE + length;
        }

        public override int serialize(int offset, sbyte[] data)
        {
            writeHeader(data, offset, 8);
            LittleEndian.putInt(data, offset + 8, NumShapes);
            LittleEndian.putInt(data, offset + 12, LastMSOSPID);
            return RecordSize;
        }
    }
}
