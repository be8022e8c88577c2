namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A connector rule of the solver container (0xF012): the connector shape (C) and the shapes
    /// it joins (A and B), with their connection sites.
    /// </summary>
    internal class EscherConnectorRuleRecord : EscherRecord
    {
        public const short RECORD_ID = unchecked((short)0xF012);

        public EscherConnectorRuleRecord()
        {
            RecordId = RECORD_ID;
            Options = 0x0001;
        }

        public int RuleId { get; set; }
        public int SpidA { get; set; }
        public int SpidB { get; set; }
        public int SpidC { get; set; }
        public int SiteA { get; set; }
        public int SiteB { get; set; }

        public override int RecordSize
        {
            get { return HEADER_SIZE + 24; }
        }

        public override int fillFields(sbyte[] data, int offset, EscherRecordFactory recordFactory)
        {
            int length = readHeader(data, offset);
            RuleId = LittleEndian.getInt(data, offset + 8);
            SpidA = LittleEndian.getInt(data, offset + 12);
            SpidB = LittleEndian.getInt(data, offset + 16);
            SpidC = LittleEndian.getInt(data, offset + 20);
            SiteA = LittleEndian.getInt(data, offset + 24);
            SiteB = LittleEndian.getInt(data, offset + 28);
            return HEADER_SIZE + length;
        }

        public override int serialize(int offset, sbyte[] data)
        {
            writeHeader(data, offset, 24);
            LittleEndian.putInt(data, offset + 8, RuleId);
            LittleEndian.putInt(data, offset + 12, SpidA);
            LittleEndian.putInt(data, offset + 16, SpidB);
            LittleEndian.putInt(data, offset + 20, SpidC);
            LittleEndian.putInt(data, offset + 24, SiteA);
            LittleEndian.putInt(data, offset + 28, SiteB);
            return RecordSize;
        }
    }
}
