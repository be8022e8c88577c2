namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A connector rule of the solver container (0xF012): the connector shape (C) and the shapes
    /// it joins (A and B), with their connection sites.
    /// </summary>
    internal class EscherConnectorRuleRecord : EscherIntsRecord
    {
        public const short RECORD_ID = unchecked((short)0xF012);

        public EscherConnectorRuleRecord() : base(6)
        {
            RecordId = RECORD_ID;
            Options = 0x0001;
        }

        public int SpidA { get { return mValues[1]; } set { mValues[1] = value; } }
        public int SpidB { get { return mValues[2]; } set { mValues[2] = value; } }
        public int SpidC { get { return mValues[3]; } set { mValues[3] = value; } }
    }
}
