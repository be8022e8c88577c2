using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Shading in the Word 2003 form (SHD): two COLORREFs and the pattern.</summary>
    internal sealed class ShadingDescriptor2K3 : ShadingDescriptor
    {
        public ShadingDescriptor2K3()
        {
            CvFore = unchecked((int) 0xFF000000);
            CvBack = unchecked((int) 0xFF000000);
        }

        public ShadingDescriptor2K3(sbyte[] buf, int offset)
        {
            // The layout is the fore color at 0, the back color at 4 and the 2-byte pattern at 8,
            // so 10 bytes are read. Both colors pass through SwapRedBlue.
            CvFore = SwapRedBlue(LittleEndian.getInt(buf, offset));
            CvBack = SwapRedBlue(LittleEndian.getInt(buf, offset + 4));
            Ipat = LittleEndian.getShort(buf, offset + 8);
        }
    }
}
