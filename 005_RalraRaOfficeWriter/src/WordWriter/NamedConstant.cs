namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// A named value of the option classes (Section.Orientation, Font.UnderlineStyle, ...): the name
    /// is what ToString gives, the value is the one stored in the file.
    /// </summary>
    public abstract class NamedConstant
    {
        private readonly string mName;
        protected readonly int mValue;

        protected NamedConstant(string aName, int aValue)
        {
            mName = aName;
            mValue = aValue;
        }

        public override string ToString()
        {
            return mName;
        }

        /// <summary>The instance for a stored value, or null when none has it.</summary>
        protected static T find<T>(T[] aValues, int aValue) where T : NamedConstant
        {
            foreach (T item in aValues)
                if (item.mValue == aValue) return item;
            return null;
        }
    }
}
