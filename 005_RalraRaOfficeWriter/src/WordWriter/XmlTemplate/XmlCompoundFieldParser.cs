namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    /// <summary>
    /// Stored as short to keep the enum small; None is the zero value, so a default-initialised
    /// field has not been classified yet.
    /// </summary>
    enum FieldType : short
    {
        None,
        Unknown,
        Ignore,
        MergeField,
        Next,
        If,
        FormulaField,
    }
}
