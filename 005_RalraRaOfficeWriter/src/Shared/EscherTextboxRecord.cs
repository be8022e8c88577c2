namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The client text box of a shape (0xF00D); in Word it holds the text box id.
    /// </summary>
    internal class EscherTextboxRecord : UnknownEscherRecord
    {
        public const short RECORD_ID = unchecked((short)0xF00D);

        public EscherTextboxRecord()
        {
            RecordId = RECORD_ID;
        }
    }
}
