/*
 * Defines public paragraph formatting and its closed sets of named values. Justification and
 * FontAlignment map file values to shared instances and back, through Value and findByValue.
 * SpacingRule and IndentLocation carry no file value and are told apart only by instance. The
 * formatting object keeps the model it was built from and exposes it within the assembly.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Paragraph formatting.</summary>
    public class ParagraphFormatting
    {
        /// <summary>Values of Justification.</summary>
        public sealed class Justification : NamedConstant
        {
            public static readonly Justification Left = new Justification("Left", 0);
            public static readonly Justification Center = new Justification("Center", 1);
            public static readonly Justification Right = new Justification("Right", 2);
            public static readonly Justification Justify = new Justification("Justify", 3);
            /// <summary>
            /// Comes after the fields so their initializers have already run. Any value not listed,
            /// such as 4 or above, makes findByValue return null.
            /// </summary>
            private static readonly Justification[] sValues = { Left, Center, Right, Justify };
            private Justification(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static Justification findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>Values of FontAlignment.</summary>
        public sealed class FontAlignment : NamedConstant
        {
            public static readonly FontAlignment Top = new FontAlignment("Top", 0);
            public static readonly FontAlignment Center = new FontAlignment("Center", 1);
            public static readonly FontAlignment Baseline = new FontAlignment("Baseline", 2);
            public static readonly FontAlignment Bottom = new FontAlignment("Bottom", 3);
            /// <summary>
            /// Auto is 4, so stored values 0 to 4 map to instances and any other value gives null.
            /// </summary>
            public static readonly FontAlignment Auto = new FontAlignment("Auto", 4);
            private static readonly FontAlignment[] sValues = { Top, Center, Baseline, Bottom, Auto };
            private FontAlignment(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static FontAlignment findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>Values of SpacingRule.</summary>
        public sealed class SpacingRule : NamedConstant
        {
            public static readonly SpacingRule Exactly = new SpacingRule("Exactly");
            public static readonly SpacingRule AtLeast = new SpacingRule("AtLeast");
            public static readonly SpacingRule Multiple = new SpacingRule("Multiple");
            /// <summary>
            /// Every instance gets value 0 and there is no findByValue. No file value leads to one
            /// of these; each differs from the others only by reference and name.
            /// </summary>
            private SpacingRule(string aName) : base(aName, 0) { }
        }

        /// <summary>Values of IndentLocation.</summary>
        public sealed class IndentLocation : NamedConstant
        {
            public static readonly IndentLocation FirstLine = new IndentLocation("FirstLine");
            public static readonly IndentLocation Left = new IndentLocation("Left");
            public static readonly IndentLocation Right = new IndentLocation("Right");
            /// <summary>
            /// As with SpacingRule, the shared 0 carries no meaning; compare these instances by
            /// reference.
            /// </summary>
            private IndentLocation(string aName) : base(aName, 0) { }
        }

        private readonly ParagraphFormattingModel mModel;
        internal ParagraphFormatting(ParagraphFormattingModel aModel)
        {
            mModel = aModel;
        }
        /// <summary>
        /// Lets other classes in the assembly reach the formatting state behind this public object.
        /// </summary>
        internal ParagraphFormattingModel Model
        {
            get { return mModel; }
        }
    }
}
