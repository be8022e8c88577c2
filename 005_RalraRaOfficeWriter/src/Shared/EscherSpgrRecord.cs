namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The shape group record (0xF009): the group's coordinate rectangle.
    /// </summary>
    internal class EscherSpgrRecord : EscherIntsRecord
    {
        public const short RECORD_ID = unchecked((short)0xF009);

        public EscherSpgrRecord() : base(4)
        {
            RecordId = RECORD_ID;
            Options = 0x0001;
        }
    }
}
