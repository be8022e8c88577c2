namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>The named styles of a document's style sheet.</summary>
    internal sealed class StylesModel
    {
        private readonly StyleSheet _styleSheet;

        public StylesModel(StyleSheet styleSheet)
        {
            _styleSheet = styleSheet;
        }
    }
}
