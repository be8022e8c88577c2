namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A section of a document.</summary>
    public class Section : Element
    {
        /// <summary>Values of HeaderFooterType.</summary>
        public sealed class HeaderFooterType
        {
            public static readonly HeaderFooterType All = new HeaderFooterType("All");
            public static readonly HeaderFooterType Odd = new HeaderFooterType("Odd");
            public static readonly HeaderFooterType Even = new HeaderFooterType("Even");
            public static readonly HeaderFooterType FirstPage = new HeaderFooterType("FirstPage");
            private readonly string mName;
            private HeaderFooterType(string aName) { mName = aName; }
            public override string ToString() { return mName; }
        }

        /// <summary>Values of BreakType.</summary>
        public sealed class BreakType
        {
            public static readonly BreakType Continuous = new BreakType("Continuous", 0);
            public static readonly BreakType Column = new BreakType("Column", 1);
            public static readonly BreakType Page = new BreakType("Page", 2);
            public static readonly BreakType EvenPage = new BreakType("EvenPage", 3);
            public static readonly BreakType OddPage = new BreakType("OddPage", 4);
            private static readonly BreakType[] sValues = { Continuous, Column, Page, EvenPage, OddPage };
            private readonly string mName;
            private readonly int mValue;
            private BreakType(string aName, int aValue) { mName = aName; mValue = aValue; }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public override string ToString() { return mName; }
            /// <summary>The instance for a stored value, or null when none has it.</summary>
            public static BreakType findByValue(int aValue)
            {
                foreach (BreakType item in sValues)
                    if (item.mValue == aValue) return item;
                return null;
            }
        }

        /// <summary>Values of Orientation.</summary>
        public sealed class Orientation
        {
            public static readonly Orientation Portrait = new Orientation("Portrait", 1);
            public static readonly Orientation Landscape = new Orientation("Landscape", 2);
            private static readonly Orientation[] sValues = { Portrait, Landscape };
            private readonly string mName;
            private readonly int mValue;
            private Orientation(string aName, int aValue) { mName = aName; mValue = aValue; }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public override string ToString() { return mName; }
            /// <summary>The instance for a stored value, or null when none has it.</summary>
            public static Orientation findByValue(int aValue)
            {
                foreach (Orientation item in sValues)
                    if (item.mValue == aValue) return item;
                return null;
            }
        }

        /// <summary>Values of LineNumbering.</summary>
        public sealed class LineNumbering
        {
            public static readonly LineNumbering RestartPage = new LineNumbering("RestartPage", 0);
            public static readonly LineNumbering RestartSection = new LineNumbering("RestartSection", 1);
            public static readonly LineNumbering Continuous = new LineNumbering("Continuous", 2);
            private static readonly LineNumbering[] sValues = { RestartPage, RestartSection, Continuous };
            private readonly string mName;
            private readonly int mValue;
            private LineNumbering(string aName, int aValue) { mName = aName; mValue = aValue; }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public override string ToString() { return mName; }
            /// <summary>The instance for a stored value, or null when none has it.</summary>
            public static LineNumbering findByValue(int aValue)
            {
                foreach (LineNumbering item in sValues)
                    if (item.mValue == aValue) return item;
                return null;
            }
        }

        /// <summary>Values of NumberFormat.</summary>
        public sealed class NumberFormat
        {
            public static readonly NumberFormat Arabic = new NumberFormat("Arabic", 0);
            public static readonly NumberFormat UpperRoman = new NumberFormat("UpperRoman", 1);
            public static readonly NumberFormat LowerRoman = new NumberFormat("LowerRoman", 2);
            public static readonly NumberFormat UpperLetter = new NumberFormat("UpperLetter", 3);
            public static readonly NumberFormat LowerLetter = new NumberFormat("LowerLetter", 4);
            public static readonly NumberFormat Ordinal = new NumberFormat("Ordinal", 5);
            private static readonly NumberFormat[] sValues = { Arabic, UpperRoman, LowerRoman, UpperLetter, LowerLetter, Ordinal };
            private readonly string mName;
            private readonly int mValue;
            private NumberFormat(string aName, int aValue) { mName = aName; mValue = aValue; }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public override string ToString() { return mName; }
            /// <summary>The instance for a stored value, or null when none has it.</summary>
            public static NumberFormat findByValue(int aValue)
            {
                foreach (NumberFormat item in sValues)
                    if (item.mValue == aValue) return item;
                return null;
            }
        }

        /// <summary>Values of BorderArea.</summary>
        public sealed class BorderArea
        {
            public static readonly BorderArea AllPages = new BorderArea("AllPages", 0);
            public static readonly BorderArea FirstPage = new BorderArea("FirstPage", 1);
            public static readonly BorderArea AllButFirstPage = new BorderArea("AllButFirstPage", 2);
            private static readonly BorderArea[] sValues = { AllPages, FirstPage, AllButFirstPage };
            private readonly string mName;
            private readonly int mValue;
            private BorderArea(string aName, int aValue) { mName = aName; mValue = aValue; }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public override string ToString() { return mName; }
            /// <summary>The instance for a stored value, or null when none has it.</summary>
            public static BorderArea findByValue(int aValue)
            {
                foreach (BorderArea item in sValues)
                    if (item.mValue == aValue) return item;
                return null;
            }
        }

        /// <summary>Values of PagePaperSize.</summary>
        public sealed class PagePaperSize
        {
            public static readonly PagePaperSize Custom = new PagePaperSize("Custom", -1);
            public static readonly PagePaperSize Letter = new PagePaperSize("Letter", 0);
            public static readonly PagePaperSize Legal = new PagePaperSize("Legal", 1);
            public static readonly PagePaperSize A4 = new PagePaperSize("A4", 2);
            public static readonly PagePaperSize A5 = new PagePaperSize("A5", 3);
            public static readonly PagePaperSize B5 = new PagePaperSize("B5", 4);
            public static readonly PagePaperSize Executive = new PagePaperSize("Executive", 5);
            private static readonly PagePaperSize[] sValues = { Custom, Letter, Legal, A4, A5, B5, Executive };
            private readonly string mName;
            private readonly int mValue;
            private PagePaperSize(string aName, int aValue) { mName = aName; mValue = aValue; }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public override string ToString() { return mName; }
            /// <summary>The instance for a stored value, or null when none has it.</summary>
            public static PagePaperSize findByValue(int aValue)
            {
                foreach (PagePaperSize item in sValues)
                    if (item.mValue == aValue) return item;
                return null;
            }
        }

        internal Section(SectionModel aModel) : base(aModel)
        {
        }
    }
}
