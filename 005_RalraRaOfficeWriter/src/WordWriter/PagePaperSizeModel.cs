/*
 * Builds once, during type initialization, a map from paper size values to their portrait
 * dimensions, and hands out that one shared Hashtable.
 */
using System.Collections;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>The paper sizes of Section.PagePaperSize, by value, in portrait twips.</summary>
    internal static class PagePaperSizeModel
    {
        private static readonly Hashtable _dimensions = CreateMap();

        private static Hashtable CreateMap()
        {
            Hashtable map = new Hashtable();
            // Sizes are in twips, 1440 per inch: Letter's 12240 by 15840 is 8.5 by 11 inches. A
            // value not listed has no entry, and the Hashtable indexer returns null for it.
            map[Section.PagePaperSize.Letter.Value] = new PageDimension(12240, 15840);
            map[Section.PagePaperSize.Legal.Value] = new PageDimension(12240, 20160);
            map[Section.PagePaperSize.A4.Value] = new PageDimension(11906, 16838);
            map[Section.PagePaperSize.A5.Value] = new PageDimension(8391, 11906);
            map[Section.PagePaperSize.B5.Value] = new PageDimension(10319, 14571);
            map[Section.PagePaperSize.Executive.Value] = new PageDimension(10440, 15120);
            return map;
        }

        public static Hashtable DimensionMap
        {
            get { return _dimensions; }
        }
    }
}
