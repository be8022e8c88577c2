/*
 * Defines the protection levels as named constants carrying their stored integers. Each instance
 * keeps the WordDocumentProperties model it was created with.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Protection settings of a document.</summary>
    public class DocumentProtection
    {
        /// <summary>Values of ProtectionLevel.</summary>
        public sealed class ProtectionLevel : NamedConstant
        {
            /// <summary>
            /// None is -1, outside the 0 to 3 range of the real levels, so a test for "unprotected"
            /// must compare with None, not with zero.
            /// </summary>
            public static readonly ProtectionLevel None = new ProtectionLevel("None", -1);
            public static readonly ProtectionLevel TrackedChanges = new ProtectionLevel("TrackedChanges", 0);
            public static readonly ProtectionLevel Comments = new ProtectionLevel("Comments", 1);
            public static readonly ProtectionLevel Forms = new ProtectionLevel("Forms", 2);
            public static readonly ProtectionLevel ReadOnly = new ProtectionLevel("ReadOnly", 3);
            /// <summary>
            /// findByValue searches only this array; a new level has to be added here too.
            /// </summary>
            private static readonly ProtectionLevel[] sValues = { None, TrackedChanges, Comments, Forms, ReadOnly };
            private ProtectionLevel(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static ProtectionLevel findByValue(int aValue) { return find(sValues, aValue); }
        }

        private readonly WordDocumentProperties mModel;
        internal DocumentProtection(WordDocumentProperties aModel)
        {
            mModel = aModel;
        }
    }
}
