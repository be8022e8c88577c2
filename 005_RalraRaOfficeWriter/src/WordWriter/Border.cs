/*
 * A border line, holding the internal border code it was made from. Location names the sides and
 * inner lines a border can lie on. Every Location constant has the value 0, so they differ only by
 * name and identity, and Location has no findByValue. The LineStyle constants carry the number
 * stored in the file, and findByValue maps a stored number back to its constant through sValues.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A border line.</summary>
    public class Border
    {
        /// <summary>Values of Location.</summary>
        public sealed class Location : NamedConstant
        {
            public static readonly Location Top = new Location("Top");
            public static readonly Location Bottom = new Location("Bottom");
            public static readonly Location Left = new Location("Left");
            public static readonly Location Right = new Location("Right");
            public static readonly Location Horizontal = new Location("Horizontal");
            public static readonly Location Vertical = new Location("Vertical");
            public static readonly Location Between = new Location("Between");
            public static readonly Location Bar = new Location("Bar");
            /// <summary>
            /// Every Location gets value 0, so Location constants must be compared by reference,
            /// not by value.
            /// </summary>
            private Location(string aName) : base(aName, 0) { }
        }

        /// <summary>Values of LineStyle.</summary>
        public sealed class LineStyle : NamedConstant
        {
            public static readonly LineStyle None = new LineStyle("None", 0);
            public static readonly LineStyle Single = new LineStyle("Single", 1);
            public static readonly LineStyle Thick = new LineStyle("Thick", 2);
            public static readonly LineStyle Double = new LineStyle("Double", 3);
            public static readonly LineStyle Hairline = new LineStyle("Hairline", 5);
            public static readonly LineStyle Dotted = new LineStyle("Dotted", 6);
            public static readonly LineStyle Dashed = new LineStyle("Dashed", 7);
            public static readonly LineStyle DotDash = new LineStyle("DotDash", 8);
            public static readonly LineStyle DotDotDash = new LineStyle("DotDotDash", 9);
            public static readonly LineStyle Triple = new LineStyle("Triple", 10);
            public static readonly LineStyle Wave = new LineStyle("Wave", 20);
            public static readonly LineStyle DoubleWave = new LineStyle("DoubleWave", 21);
            /// <summary>
            /// Only the numbers listed here have a constant; others, such as 4 or 11 to 19, match
            /// none of them.
            /// </summary>
            private static readonly LineStyle[] sValues = { None, Single, Thick, Double, Hairline, Dotted, Dashed, DotDash, DotDotDash, Triple, Wave, DoubleWave };
            private LineStyle(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static LineStyle findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>
        /// Set once by internal code, since the constructor is not public.
        /// </summary>
        private readonly BorderCode mModel;
        internal Border(BorderCode aModel)
        {
            mModel = aModel;
        }
    }
}
