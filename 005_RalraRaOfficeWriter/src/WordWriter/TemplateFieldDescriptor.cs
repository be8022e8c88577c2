namespace RalraRa.OfficeWriter.WordWriter
{
    using RalraRa.OfficeWriter.Shared;

    /// <summary>
    /// Bit fields indicating which tokens a field contains and
    /// the type of the field.
    /// </summary>
    class TemplateFieldDescriptor: BitFieldInt16
    {
        /// <summary>
        /// These are field type codes compared against the high byte of a field-begin token.
        /// </summary>
        internal const int IF_FIELD_TYPE = 7;
        internal const int MERGE_FIELD_TYPE = 59;
        internal const int NEXT_FIELD_TYPE = 41;
        internal const int UNKNOWN_FIELD_TYPE = 0;
        
        /// <summary>
        /// Returns the boundary type from the given int constructed from
        /// a skeleton.
        /// </summary>
        internal static int getBoundaryType(int aValue)
        {
            // The boundary type is taken from the low five bits (mask 31).
            return BitFieldInt16.getValue(aValue, 31);
        }

        /// <summary>
        /// Returns the boundary byte from the given int constructed from
        /// a skeleton.
        /// </summary>
        internal static int getBoundaryByte(int aValue)
        {
            return BitFieldInt16.getValue(aValue, 255);
        }

        public static int getFLDTypeByte(int aValue)
        {
            // Gives the high byte without checking the boundary type, unlike getFLDType.
            return BitFieldInt16.getValue(aValue, 0xFF00);
        }

        /// <summary>
        /// Returns the field type from the given int constructed from
        /// a skeleton.
        /// </summary>
        internal static int getFLDType(int aValue)
        {
            // The field type should only be valid if the token is a field begin boundary
            if (getBoundaryType(aValue) == 19)
                return BitFieldInt16.getValue(aValue, 0xFF00);
            
            // A token that is not a field begin (boundary type 19) never reports a field type.
            return UNKNOWN_FIELD_TYPE;
        }
    }
}
