namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The shape record (0xF00A): the shape id and its flags; the shape type is the instance.
    /// </summary>
    internal class EscherSpRecord : EscherIntsRecord
    {
        public const short RECORD_ID = unchecked((short)0xF00A);

        public EscherSpRecord() : base(2)
        {
            RecordId = RECORD_ID;
            Options = 0x0002;
        }

        public int ShapeId { get { return mValues[0]; } set { mValues[0] = value; } }

        public int Flags { get { return mValues[1]; } set { mValues[1] = value; } }
    }
}
