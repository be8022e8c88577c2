/*
 * Public character-formatting object that wraps a FontModel and is created only inside the
 * assembly. Its four nested constant types each pair a name with the number stored in the file.
 * Each type exposes that number through Value and maps a number back to its constant through
 * findByValue, which searches that type's own sValues array. The four types work the same way and
 * differ only in their members.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Character formatting.</summary>
    public class Font
    {
        /// <summary>Values of UnderlineType.</summary>
        public sealed class UnderlineType : NamedConstant
        {
            public static readonly UnderlineType None = new UnderlineType("None", 0);
            public static readonly UnderlineType Single = new UnderlineType("Single", 1);
            public static readonly UnderlineType WordsOnly = new UnderlineType("WordsOnly", 2);
            public static readonly UnderlineType Double = new UnderlineType("Double", 3);
            public static readonly UnderlineType Dotted = new UnderlineType("Dotted", 4);
            /// <summary>
            /// No underline constant has the value 5, and none has the value 8, so those stored
            /// numbers match no UnderlineType member.
            /// </summary>
            public static readonly UnderlineType Thick = new UnderlineType("Thick", 6);
            public static readonly UnderlineType Dash = new UnderlineType("Dash", 7);
            public static readonly UnderlineType DotDash = new UnderlineType("DotDash", 9);
            public static readonly UnderlineType DotDotDash = new UnderlineType("DotDotDash", 10);
            public static readonly UnderlineType Wave = new UnderlineType("Wave", 11);
            /// <summary>
            /// This array is the only set of values that findByValue searches, so a new underline
            /// constant must be listed here as well.
            /// </summary>
            private static readonly UnderlineType[] sValues = { None, Single, WordsOnly, Double, Dotted, Thick, Dash, DotDash, DotDotDash, Wave };
            private UnderlineType(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static UnderlineType findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>Values of ScriptType.</summary>
        public sealed class ScriptType : NamedConstant
        {
            public static readonly ScriptType Normal = new ScriptType("Normal", 0);
            public static readonly ScriptType Superscript = new ScriptType("Superscript", 1);
            public static readonly ScriptType Subscript = new ScriptType("Subscript", 2);
            /// <summary>
            /// The script values run from 0 to 2 with no gaps.
            /// </summary>
            private static readonly ScriptType[] sValues = { Normal, Superscript, Subscript };
            private ScriptType(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            /// <summary>
            /// Looks up a stored script number through the same find call the other types use,
            /// limited to these three constants.
            /// </summary>
            public static ScriptType findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>Values of Hyphenation.</summary>
        public sealed class Hyphenation : NamedConstant
        {
            public static readonly Hyphenation Normal = new Hyphenation("Normal", 0);
            public static readonly Hyphenation AddLetterBefore = new Hyphenation("AddLetterBefore", 1);
            public static readonly Hyphenation ChangeLetterBefore = new Hyphenation("ChangeLetterBefore", 2);
            public static readonly Hyphenation DeleteLetterBefore = new Hyphenation("DeleteLetterBefore", 3);
            public static readonly Hyphenation ChangeLetterAfter = new Hyphenation("ChangeLetterAfter", 4);
            public static readonly Hyphenation DeleteAndChangeLetterBefore = new Hyphenation("DeleteAndChangeLetterBefore", 5);
            /// <summary>
            /// The hyphenation values run from 0 to 5 with no gaps, one constant for each number.
            /// </summary>
            private static readonly Hyphenation[] sValues = { Normal, AddLetterBefore, ChangeLetterBefore, DeleteLetterBefore, ChangeLetterAfter, DeleteAndChangeLetterBefore };
            private Hyphenation(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static Hyphenation findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>Values of TextAnimation.</summary>
        public sealed class TextAnimation : NamedConstant
        {
            public static readonly TextAnimation None = new TextAnimation("None", 0);
            public static readonly TextAnimation LasVegasLights = new TextAnimation("LasVegasLights", 1);
            public static readonly TextAnimation BlinkingBackground = new TextAnimation("BlinkingBackground", 2);
            public static readonly TextAnimation SparkleText = new TextAnimation("SparkleText", 3);
            public static readonly TextAnimation MarchingBlackAnts = new TextAnimation("MarchingBlackAnts", 4);
            public static readonly TextAnimation MarchingRedAnts = new TextAnimation("MarchingRedAnts", 5);
            public static readonly TextAnimation Shimmer = new TextAnimation("Shimmer", 6);
            /// <summary>
            /// The animation values run from 0 to 6, and every number in that range has a constant.
            /// </summary>
            private static readonly TextAnimation[] sValues = { None, LasVegasLights, BlinkingBackground, SparkleText, MarchingBlackAnts, MarchingRedAnts, Shimmer };
            private TextAnimation(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static TextAnimation findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>
        /// The model is set once in the constructor and never replaced.
        /// </summary>
        private readonly FontModel mModel;
        /// <summary>
        /// Internal, so Font objects come only from code in this assembly that holds a FontModel.
        /// </summary>
        internal Font(FontModel aModel)
        {
            mModel = aModel;
        }
    }
}
