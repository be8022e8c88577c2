/*
 * Lists the identifiers of the built-in summary properties as named constants, each pairing a name
 * with the integer stored in the file. It also keeps the DocumentPropertiesModel that internal
 * code supplies.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>The summary properties of a document.</summary>
    public class DocumentProperties
    {
        /// <summary>Values of BuiltInProperty.</summary>
        public sealed class BuiltInProperty : NamedConstant
        {
            /// <summary>
            /// The values are not contiguous: they run from 2 to 13 with 10 missing, and the last
            /// three are large negative numbers. Value is therefore an identifier, not a position
            /// in a list.
            /// </summary>
            public static readonly BuiltInProperty Title = new BuiltInProperty("Title", 2);
            public static readonly BuiltInProperty Subject = new BuiltInProperty("Subject", 3);
            public static readonly BuiltInProperty Author = new BuiltInProperty("Author", 4);
            public static readonly BuiltInProperty Keywords = new BuiltInProperty("Keywords", 5);
            public static readonly BuiltInProperty Comments = new BuiltInProperty("Comments", 6);
            public static readonly BuiltInProperty Template = new BuiltInProperty("Template", 7);
            public static readonly BuiltInProperty LastSavedBy = new BuiltInProperty("LastSavedBy", 8);
            public static readonly BuiltInProperty RevisionNumber = new BuiltInProperty("RevisionNumber", 9);
            public static readonly BuiltInProperty DateLastPrinted = new BuiltInProperty("DateLastPrinted", 11);
            public static readonly BuiltInProperty DateCreated = new BuiltInProperty("DateCreated", 12);
            public static readonly BuiltInProperty DateLastSaved = new BuiltInProperty("DateLastSaved", 13);
            /// <summary>
            /// These negative values sort below every other property, so code that orders or ranges
            /// over Value must not treat it as an unsigned index.
            /// </summary>
            public static readonly BuiltInProperty Category = new BuiltInProperty("Category", -2147483646);
            public static readonly BuiltInProperty Manager = new BuiltInProperty("Manager", -2147483634);
            public static readonly BuiltInProperty Company = new BuiltInProperty("Company", -2147483633);
            /// <summary>
            /// This class has no value array and no findByValue, so a stored integer can't be
            /// mapped back to a constant here.
            /// </summary>
            private BuiltInProperty(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
        }

        private readonly DocumentPropertiesModel mModel;
        internal DocumentProperties(DocumentPropertiesModel aModel)
        {
            mModel = aModel;
        }
    }
}
