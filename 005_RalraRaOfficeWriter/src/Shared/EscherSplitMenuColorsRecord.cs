namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The split menu colours of a drawing group (0xF11E): the four most recent fill, line,
    /// shadow and 3-D colours.
    /// </summary>
    internal class EscherSplitMenuColorsRecord : EscherRecord
    {
        public const short RECORD_ID = unchecked((short)0xF11E);

        public EscherSplitMenuColorsRecord()
        {
            RecordId = RECORD_ID;
            Options = 0x0040;
        }

        public int Color1 { get; set; }
        public int Color2 { get; set; }
        public int Color3 { get; set; }
        public int Color4 { get; set; }

        public override int RecordSize
        {
            get { return HEADER_SIZE + 16; }
        }

        public override int fillFields(sbyte[] data, int offset, EscherRecordFactory recordFactory)
        {
            int length = readHeader(data, offset);
            Color1 = LittleEndian.getInt(data, offset + 8);
            Color2 = LittleEndian.getInt(data, offset + 12);
            Color3 = LittleEndian.getInt(data, offset + 16);
            Color4 = LittleEndian.getInt(data, offset + 20);
            return HEADER_SIZE + length;
        }

        public override int serialize(int offset, sbyte[] data)
        {
            writeHeader(data, offset, 16);
            LittleEndian.putInt(data, offset + 8, Color1);
            LittleEndian.putInt(data, offset + 12, Color2);
            LittleEndian.putInt(data, offset + 16, Color3);
            LittleEndian.putInt(data, offset + 20, Color4);
            return RecordSize;
        }
    }
}
