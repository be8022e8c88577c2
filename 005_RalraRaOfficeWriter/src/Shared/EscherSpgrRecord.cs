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

        public int RectX1 { get { return mValues[0]; } set { mValues[0] = value; } }
        public int RectY1 { get { return mValues[1]; } set { mValues[1] = value; } }
        public int RectX2 { get { return mValues[2]; } set { mValues[2] = value; } }
        public int RectY2 { get { return mValues[3]; } set { mValues[3] = value; } }
    }
}
