namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The drawing record (0xF008): the number of shapes and the last shape id used; the drawing
    /// id is the instance.
    /// </summary>
    internal class EscherDgRecord : EscherIntsRecord
    {
        public const short RECORD_ID = unchecked((short)0xF008);

        public EscherDgRecord() : base(2)
        {
            RecordId = RECORD_ID;
        }

        public int NumShapes { get { return mValues[0]; } set { mValues[0] = value; } }

        public int LastMSOSPID { get { return mValues[1]; } set { mValues[1] = value; } }
    }
}
