using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Shading in the Word 97 form (SHD80): palette colours and the pattern in 16 bits.</summary>
    internal sealed class ShadingDescriptor97 : ShadingDescriptor
    {
        public ShadingDescriptor97(sbyte[] buf, int offset)
        {
            int shd = LittleEndian.getShort(buf, offset) & 0xffff;
            CvFore = WordColor.getIco24(WordColor.get97Color(shd & 0x1f));
            CvBack = WordColor.getIco24(WordColor.get97Color((shd >> 5) & 0x1f));
            Ipat = (shd >> 10) & 0x3f;
        }
    }
}
