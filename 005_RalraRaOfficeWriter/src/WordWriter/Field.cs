/*
 * Public element for a field, created only inside the assembly from a FieldModel. Its nested
 * FieldType gives each named field kind a fixed number, and findByValue maps a number back to its
 * constant by searching the sValues list.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A field.</summary>
    public class Field : Element
    {
        /// <summary>Values of FieldType.</summary>
        public sealed class FieldType : NamedConstant
        {
            public static readonly FieldType Ref = new FieldType("Ref", 3);
            public static readonly FieldType If = new FieldType("If", 7);
            public static readonly FieldType Seq = new FieldType("Seq", 12);
            public static readonly FieldType Date = new FieldType("Date", 31);
            public static readonly FieldType Time = new FieldType("Time", 32);
            public static readonly FieldType Page = new FieldType("Page", 33);
            public static readonly FieldType Symbol = new FieldType("Symbol", 57);
            public static readonly FieldType MergeField = new FieldType("MergeField", 59);
            public static readonly FieldType DocumentVar = new FieldType("DocumentVar", 64);
            public static readonly FieldType Hyperlink = new FieldType("Hyperlink", 88);
            /// <summary>
            /// findByValue passes only this array to find, so any new FieldType constant must be
            /// added here too.
            /// </summary>
            private static readonly FieldType[] sValues = { Ref, If, Seq, Date, Time, Page, Symbol, MergeField, DocumentVar, Hyperlink };
            private FieldType(string aName, int aValue) : base(aName, aValue) { }
            public static FieldType findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>
        /// The constructor is internal, so code outside the assembly gets fields only from the
        /// library.
        /// </summary>
        internal Field(FieldModel aModel) : base(aModel)
        {
        }
    }
}
