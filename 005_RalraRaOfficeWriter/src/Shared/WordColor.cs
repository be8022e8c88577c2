using System.Drawing;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// Word's colour forms: a 24-bit COLORREF (0x00BBGGRR, 0xFF000000 for automatic) and the
    /// older 16-colour index (ico, 0 for automatic).
    /// </summary>
    internal static class WordColor
    {
        private const int AUTO = unchecked((int)0xFF000000);

        private static readonly Color[] Palette97 =
        {
            Color.Empty,
            Color.FromArgb(0x00, 0x00, 0x00), Color.FromArgb(0x00, 0x00, 0xFF), Color.FromArgb(0x00, 0xFF, 0xFF),
            Color.FromArgb(0x00, 0xFF, 0x00), Color.FromArgb(0xFF, 0x00, 0xFF), Color.FromArgb(0xFF, 0x00, 0x00),
            Color.FromArgb(0xFF, 0xFF, 0x00), Color.FromArgb(0xFF, 0xFF, 0xFF), Color.FromArgb(0x00, 0x00, 0x80),
            Color.FromArgb(0x00, 0x80, 0x80), Color.FromArgb(0x00, 0x80, 0x00), Color.FromArgb(0x80, 0x00, 0x80),
            Color.FromArgb(0x80, 0x00, 0x00), Color.FromArgb(0x80, 0x80, 0x00), Color.FromArgb(0x80, 0x80, 0x80),
            Color.FromArgb(0xC0, 0xC0, 0xC0)
        };

        /// <summary>The colour of a COLORREF; Color.Empty for automatic.</summary>
        public static Color getColor(int ico24)
        {
            if ((ico24 & AUTO) != 0)
                return Color.Empty;
            return Color.FromArgb(ico24 & 0xFF, (ico24 >> 8) & 0xFF, (ico24 >> 16) & 0xFF);
        }

        /// <summary>The COLORREF of a colour; automatic for Color.Empty.</summary>
        public static int getIco24(Color color)
        {
            if (color.IsEmpty)
                return AUTO;
            return color.R | (color.G << 8) | (color.B << 16);
        }

        /// <summary>The colour of a 16-colour index; Color.Empty for automatic or an unknown index.</summary>
        public static Color get97Color(int ico)
        {
            return ico > 0 && ico < Palette97.Length ? Palette97[ico] : Color.Empty;
        }

        /// <summary>The index of the nearest of the 16 colours; the colour becomes that palette colour.</summary>
        public static int getIco97(ref Color color)
        {
            if (color.IsEmpty)
                return 0;
            int best = 1;
            int bestDistance = int.MaxValue;
            for (int i = 1; i < Palette97.Length; i++)
            {
                int dr = color.R - Palette97[i].R, dg = color.G - Palette97[i].G, db = color.B - Palette97[i].B;
                int distance = dr * dr + dg * dg + db * db;
                if (distance < bestDistance)
                {
                    best = i;
                    bestDistance = distance;
                }
            }
            color = Palette97[best];
            return best;
        }
    }
}
