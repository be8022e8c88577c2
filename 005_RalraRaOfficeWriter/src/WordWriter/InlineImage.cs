namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>An image in the text.</summary>
    public class InlineImage : Element
    {
        /// <summary>Values of Format.</summary>
        public sealed class Format
        {
            public static readonly Format Jpg = new Format("Jpg", 5);
            public static readonly Format Png = new Format("Png", 6);
            public static readonly Format Bmp = new Format("Bmp", 7);
            public static readonly Format Gif = new Format("Gif", 256);
            private static readonly Format[] sValues = { Jpg, Png, Bmp, Gif };
            private readonly string mName;
            private readonly int mValue;
            private Format(string aName, int aValue) { mName = aName; mValue = aValue; }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public override string ToString() { return mName; }
            /// <summary>The instance for a stored value, or null when none has it.</summary>
            public static Format findByValue(int aValue)
            {
                foreach (Format item in sValues)
                    if (item.mValue == aValue) return item;
                return null;
            }
        }

        internal InlineImage(InlineImageModel aModel) : base(aModel)
        {
        }
    }
}
