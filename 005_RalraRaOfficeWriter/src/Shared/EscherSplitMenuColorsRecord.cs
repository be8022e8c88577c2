namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The split menu colours of a drawing group (0xF11E): the four most recent fill, line,
    /// shadow and 3-D colours.
    /// </summary>
    internal class EscherSplitMenuColorsRecord : EscherIntsRecord
    {
        public const short RECORD_ID = unchecked((short)0xF11E);

        public EscherSplitMenuColorsRecord() : base(4)
        {
            RecordId = RECORD_ID;
            Options = 0x0040;
        }

        public int Color1 { get { return mValues[0]; } set { mValues[0] = value; } }
        public int Color2 { get { return mValues[1]; } set { mValues[1] = value; } }
        public int Color3 { get { return mValues[2]; } set { mValues[2] = value; } }
        public int Color4 { get { return mValues[3]; } set { mValues[3] = value; } }
    }
}
