using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Shading in the Word 97 form (SHD80): palette colours and the pattern in 16 bits.</summary>
    internal sealed class ShadingDescriptor97 : ShadingDescriptor
    {
        private int _cvFore;
        private int _cvBack;
        private int _ipat;

        public ShadingDescriptor97(sbyte[] buf, int offset)
        {
            int shd = LittleEndian.getShort(buf, offset) & 0xffff;
            _cvFore = WordColor.getIco24(WordColor.get97Color(shd & 0x1f));
            _cvBack = WordColor.getIco24(WordColor.get97Color((shd >> 5) & 0x1f));
            _ipat = (shd >> 10) & 0x3f;
        }

        public override int CvFore
        {
            get { return _cvFore; }
            set { _cvFore = value; }
        }

        public override int CvBack
        {
            get { return _cvBack; }
            set { _cvBack = value; }
        }

        public override int Ipat
        {
            get { return _ipat; }
            set { _ipat = value; }
        }
    }
}
