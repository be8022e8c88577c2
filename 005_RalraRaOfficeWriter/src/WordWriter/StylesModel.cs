namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>The named styles of a document's style sheet.</summary>
    internal sealed class StylesModel
    {
    }
}
