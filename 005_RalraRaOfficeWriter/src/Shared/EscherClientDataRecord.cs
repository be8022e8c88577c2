namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The client data of a shape (0xF011); in Word a 4-byte value.
    /// </summary>
    internal class EscherClientDataRecord : UnknownEscherRecord
    {
        public const short RECORD_ID = unchecked((short)0xF011);

        public EscherClientDataRecord()
        {
            RecordId = RECORD_ID;
        }

        public sbyte[] RemainingData
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
