using System.Collections.Generic;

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

        public NamedStyleModel[] Styles
        {
            get
            {
                List<NamedStyleModel> styles = new List<NamedStyleModel>();
                StyleDescription[] descriptions = _styleSheet.StyleDescriptions;
                for (int i = 0; i < descriptions.Length; i++)
                {
                    if (descriptions[i] != null) styles.Add(new NamedStyleModel(descriptions[i], i));
                }
                return styles.ToArray();
            }
        }
    }
}
