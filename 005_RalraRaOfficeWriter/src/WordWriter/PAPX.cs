using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// A paragraph [Start, End) and its properties: the style index followed by paragraph sprms.
    /// </summary>
    internal sealed class PAPX : PropertyNode
    {
        private readonly sbyte[] _dataStream;

        public PAPX(int start, int end, SprmBuffer buf, sbyte[] dataStream) : base(start, end, buf)
        {
            _dataStream = dataStream;
        }

        public SprmBuffer SprmBuf
        {
            get { return (SprmBuffer) _buf; }
        }

        public short Istd
        {
            get
            {
                sbyte[] buf = SprmBuf.toByteArray();
                return buf.Length < 2 ? (short) 0 : LittleEndian.getShort(buf, 0);
            }
            set { SprmBuf.Istd = value; }
        }

        /// <summary>
        /// The entry as stored in an FKP (PapxInFkp): a count byte (cb, or 0 and cb') giving the
        /// length in words, then the style index and the sprms.
        /// </summary>
        public byte[] Grpprl
        {
            get
            {
                byte[] data = SupportClass.ToByteArray(SprmBuf.toByteArray());
                if (data.Length < 2)
                {
                    data = new byte[2];
                }
                byte[] result;
                if (data.Length % 2 == 1)
                {
                    result = new byte[data.Length + 1];
                    result[0] = (byte) ((data.Length + 1) / 2);
                    System.Array.Copy(data, 0, result, 1, data.Length);
                }
                else
                {
                    result = new byte[data.Length + 2];
                    result[0] = 0;
                    result[1] = (byte) (data.Length / 2);
                    System.Array.Copy(data, 0, result, 2, data.Length);
                }
                return result;
            }
        }

        public ParagraphFormattingModelImpl getParagraphProperties(StyleSheet ss)
        {
            ParagraphFormattingModelImpl baseStyle = ss.getParagraphStyle(Istd);
            ParagraphFormattingModelImpl props = ParagraphSprmUncompressor.uncompressPAP(baseStyle, SprmBuf.toByteArray(), 2);
            props.Istd = Istd;
            return props;
        }
    }
}
