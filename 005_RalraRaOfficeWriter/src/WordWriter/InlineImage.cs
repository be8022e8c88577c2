/*
 * Public element for an image in the text, created only inside the assembly. Its nested Format
 * type pairs each image format name with the number stored in the file and maps a stored number
 * back through findByValue.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>An image in the text.</summary>
    public class InlineImage : Element
    {
        /// <summary>Values of Format.</summary>
        public sealed class Format : NamedConstant
        {
            public static readonly Format Jpg = new Format("Jpg", 5);
            public static readonly Format Png = new Format("Png", 6);
            public static readonly Format Bmp = new Format("Bmp", 7);
            /// <summary>
            /// Gif's number is 256, so the format values do not run in order after 7.
            /// </summary>
            public static readonly Format Gif = new Format("Gif", 256);
            /// <summary>
            /// findByValue searches only these four constants.
            /// </summary>
            private static readonly Format[] sValues = { Jpg, Png, Bmp, Gif };
            private Format(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static Format findByValue(int aValue) { return find(sValues, aValue); }
        }

        internal InlineImage(InlineImageModel aModel) : base(aModel)
        {
        }
    }
}
