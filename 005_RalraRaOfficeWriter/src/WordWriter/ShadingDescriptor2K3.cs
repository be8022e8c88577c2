using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Shading in the Word 2003 form (SHD): two COLORREFs and the pattern.</summary>
    internal sealed class ShadingDescriptor2K3 : ShadingDescriptor
    {
        private int _cvFore = unchecked((int) 0xFF000000);
        private int _cvBack = unchecked((int) 0xFF000000);
        private int _ipat;

        public ShadingDescriptor2K3()
        {
        }

        public ShadingDescriptor2K3(sbyte[] buf, int offset)
        {
            _cvFore = FromCv(LittleEndian.getInt(buf, offset));
            _cvBack = FromCv(LittleEndian.getInt(buf, offset + 4));
            _ipat = LittleEndian.getShort(buf, offset + 8);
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
