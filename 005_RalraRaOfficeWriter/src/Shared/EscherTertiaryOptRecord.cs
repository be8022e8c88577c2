namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The tertiary options record of a shape (0xF122), laid out as the options record.
    /// </summary>
    internal class EscherTertiaryOptRecord : EscherOptRecord
    {
        public new const short RECORD_ID = unchecked((short)0xF122);

        public EscherTertiaryOptRecord()
        {
            RecordId = RECORD_ID;
        }
    }
}
