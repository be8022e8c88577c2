using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// A paragraph [Start, End) and its properties: the style index followed by paragraph sprms.
    /// </summary>
    internal sealed class PAPX : PropertyNode
    {
        public PAPX(int start, int end, SprmBuffer buf) : base(start, end, buf)
        {
        }

        /// <summary>The data stream is not kept: nothing of the paragraph reads it.</summary>
        public PAPX(int start, int end, SprmBuffer buf, sbyte[] dataStream) : this(start, end, buf)
        {
        }

        /// <summary>
        /// For a table row end: the row's table properties as the model holds them; written back
        /// into the paragraph's table sprms when the document is saved.
        /// </summary>
        internal TableFormattingModelImpl TableProperties { get; set; }

        /// <summary>Replaces the table sprms of the buffer with those of TableProperties.</summary>
        internal void storeTableProperties()
        {
            if (TableProperties == null) return;
            sbyte[] old = SprmBuf.toByteArray();
            SprmBuffer kept = new SprmBuffer(new sbyte[] { old[0], old[1] }, true);
            SprmIterator it = new SprmIterator(old, 2);
            while (it.hasNext())
            {
                SprmOperation op = it.next();
                if (op.Type == SprmOperation.TAP_TYPE) continue;
                kept.append(Slice(old, op));
            }
            kept.append(TableSprmCompressor.compressTableProperty(TableProperties, new TableFormattingModelImpl()));
            SprmBuf.reset(kept.toByteArray());
        }

        /// <summary>The bytes of one sprm (code, length and operand) in grpprl.</summary>
        private static sbyte[] Slice(sbyte[] grpprl, SprmOperation op)
        {
            int end = op.GrpprlOffset + op.VarOperand.Length;
            int start = end - op.size();
            sbyte[] bytes = new sbyte[op.size()];
            System.Array.Copy(grpprl, start, bytes, 0, bytes.Length);
            return bytes;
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
