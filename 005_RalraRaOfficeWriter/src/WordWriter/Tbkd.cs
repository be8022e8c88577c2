using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A textbox break descriptor (Tbkd): which textbox story a piece of textbox text belongs to.</summary>
    internal sealed class Tbkd
    {
        /// <summary>The kinds of textbox text.</summary>
        public enum TextType
        {
            MAIN_TEXTBOX = SubDocumentTable.TEXTBOX,
        }

        public const int SIZE = 6;
        private short _itxbxs;
        private short _dcpDepend;
        private short _flags;

        public Tbkd()
        {
        }

        public Tbkd(sbyte[] buf, int offset)
        {
            _itxbxs = LittleEndian.getShort(buf, offset);
            _dcpDepend = LittleEndian.getShort(buf, offset + 2);
            _flags = LittleEndian.getShort(buf, offset + 4);
        }

        /// <summary>The index of the textbox story in the textbox plex.</summary>
        public int Itxbxs
        {
            get { return _itxbxs; }
            set { _itxbxs = (short) value; }
        }

        public sbyte[] toByteArray()
        {
            sbyte[] buf = new sbyte[SIZE];
            LittleEndian.putShort(buf, 0, _itxbxs);
            LittleEndian.putShort(buf, 2, _dcpDepend);
            LittleEndian.putShort(buf, 4, _flags);
            return buf;
        }
    }
}
