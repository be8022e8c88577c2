namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A section of a document.</summary>
    public class Section : Element
    {
        /// <summary>Values of HeaderFooterType.</summary>
        public sealed class HeaderFooterType : NamedConstant
        {
            public static readonly HeaderFooterType All = new HeaderFooterType("All");
            public static readonly HeaderFooterType Odd = new HeaderFooterType("Odd");
            public static readonly HeaderFooterType Even = new HeaderFooterType("Even");
            public static readonly HeaderFooterType FirstPage = new HeaderFooterType("FirstPage");
            /// <summary>
            /// Every header/footer type has the value 0 and there is no findByValue, so these are
            /// told apart only by reference.
            /// </summary>
            private HeaderFooterType(string aName) : base(aName, 0) { }
        }

        /// <summary>Values of BreakType.</summary>
        public sealed class BreakType : NamedConstant
        {
            public static readonly BreakType Continuous = new BreakType("Continuous", 0);
            public static readonly BreakType Column = new BreakType("Column", 1);
            public static readonly BreakType Page = new BreakType("Page", 2);
            public static readonly BreakType EvenPage = new BreakType("EvenPage", 3);
            public static readonly BreakType OddPage = new BreakType("OddPage", 4);
            /// <summary>
            /// Static initializers run in text order. This array must stay below the fields it
            /// lists, or it fills with nulls; the same holds for each sValues. A new constant must
            /// also be added here, or findByValue cannot reach it.
            /// </summary>
            private static readonly BreakType[] sValues = { Continuous, Column, Page, EvenPage, OddPage };
            private BreakType(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            /// <summary>
            /// Returns the constant whose Value matches; for example, 2 gives Page.
            /// </summary>
            public static BreakType findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>Values of Orientation.</summary>
        public sealed class Orientation : NamedConstant
        {
            /// <summary>
            /// Orientation values start at 1, not 0.
            /// </summary>
            public static readonly Orientation Portrait = new Orientation("Portrait", 1);
            public static readonly Orientation Landscape = new Orientation("Landscape", 2);
            private static readonly Orientation[] sValues = { Portrait, Landscape };
            private Orientation(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static Orientation findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>Values of LineNumbering.</summary>
        public sealed class LineNumbering : NamedConstant
        {
            public static readonly LineNumbering RestartPage = new LineNumbering("RestartPage", 0);
            public static readonly LineNumbering RestartSection = new LineNumbering("RestartSection", 1);
            public static readonly LineNumbering Continuous = new LineNumbering("Continuous", 2);
            private static readonly LineNumbering[] sValues = { RestartPage, RestartSection, Continuous };
            private LineNumbering(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static LineNumbering findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>Values of NumberFormat.</summary>
        public sealed class NumberFormat : NamedConstant
        {
            public static readonly NumberFormat Arabic = new NumberFormat("Arabic", 0);
            public static readonly NumberFormat UpperRoman = new NumberFormat("UpperRoman", 1);
            public static readonly NumberFormat LowerRoman = new NumberFormat("LowerRoman", 2);
            public static readonly NumberFormat UpperLetter = new NumberFormat("UpperLetter", 3);
            public static readonly NumberFormat LowerLetter = new NumberFormat("LowerLetter", 4);
            public static readonly NumberFormat Ordinal = new NumberFormat("Ordinal", 5);
            private static readonly NumberFormat[] sValues = { Arabic, UpperRoman, LowerRoman, UpperLetter, LowerLetter, Ordinal };
            private NumberFormat(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static NumberFormat findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>Values of BorderArea.</summary>
        public sealed class BorderArea : NamedConstant
        {
            public static readonly BorderArea AllPages = new BorderArea("AllPages", 0);
            public static readonly BorderArea FirstPage = new BorderArea("FirstPage", 1);
            public static readonly BorderArea AllButFirstPage = new BorderArea("AllButFirstPage", 2);
            private static readonly BorderArea[] sValues = { AllPages, FirstPage, AllButFirstPage };
            private BorderArea(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static BorderArea findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>Values of PagePaperSize.</summary>
        public sealed class PagePaperSize : NamedConstant
        {
            /// <summary>
            /// Custom is the only negative value. For example, findByValue(2) gives A4.
            /// </summary>
            public static readonly PagePaperSize Custom = new PagePaperSize("Custom", -1);
            public static readonly PagePaperSize Letter = new PagePaperSize("Letter", 0);
            public static readonly PagePaperSize Legal = new PagePaperSize("Legal", 1);
            public static readonly PagePaperSize A4 = new PagePaperSize("A4", 2);
            public static readonly PagePaperSize A5 = new PagePaperSize("A5", 3);
            public static readonly PagePaperSize B5 = new PagePaperSize("B5", 4);
            public static readonly PagePaperSize Executive = new PagePaperSize("Executive", 5);
            private static readonly PagePaperSize[] sValues = { Custom, Letter, Legal, A4, A5, B5, Executive };
            private PagePaperSize(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static PagePaperSize findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>
        /// Sections are made only inside the assembly, each wrapping a model.
        /// </summary>
        internal Section(SectionModel aModel) : base(aModel)
        {
        }
    }
}
