using System;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Shading of text, a paragraph or a cell: foreground and background colour and pattern.</summary>
    internal abstract class ShadingDescriptor : ICloneable
    {
        /// <summary>Foreground colour as 0xRRGGBB (or the automatic colour 0xFF000000).</summary>
        public virtual int CvFore { get; set; }
        public virtual int CvBack { get; set; }
        /// <summary>The shading pattern (ipat); 0 is clear.</summary>
        public virtual int Ipat { get; set; }

        /// <summary>The 2-byte Word 97 form (SHD80).</summary>
        public sbyte[] toByteArray97()
        {
            System.Drawing.Color fore = WordColor.getColor(CvFore);
            System.Drawing.Color back = WordColor.getColor(CvBack);
            int shd = (WordColor.getIco97(ref fore) & 0x1f) | ((WordColor.getIco97(ref back) & 0x1f) << 5) | ((Ipat & 0x3f) << 10);
            return new sbyte[] { (sbyte) shd, (sbyte) (shd >> 8) };
        }

        /// <summary>The 10-byte Word 2003 form (SHD).</summary>
        public sbyte[] toByteArray2K3()
        {
            sbyte[] buf = new sbyte[10];
            RalraRa.OfficeWriter.Shared.LittleEndian.putInt(buf, 0, SwapRedBlue(CvFore));
            RalraRa.OfficeWriter.Shared.LittleEndian.putInt(buf, 4, SwapRedBlue(CvBack));
            RalraRa.OfficeWriter.Shared.LittleEndian.putShort(buf, 8, (short) Ipat);
            return buf;
        }

        /// <summary>
        /// 0xRRGGBB as the COLORREF bytes red, green, blue, flag, and a COLORREF back: the swap of
        /// red and blue is its own inverse. Automatic stays as it is.
        /// </summary>
        protected static int SwapRedBlue(int rgb)
        {
            if (rgb == unchecked((int) 0xFF000000)) return rgb;
            return ((rgb >> 16) & 0xff) | (rgb & 0xff00) | ((rgb & 0xff) << 16);
        }

        public virtual object Clone()
        {
            return MemberwiseClone();
        }

        public virtual string ToDebugString()
        {
            return GetType().Name + ": fore " + CvFore.ToString("X6") + ", back " + CvBack.ToString("X6") + ", pattern " + Ipat;
        }
    }
}
