namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A paragraph that is an entry of a list.</summary>
    internal sealed class ListEntryModel : ParagraphModel
    {
        private ListModel _list;

        public ListEntryModel(PAPX papx, ParagraphFormattingModelImpl props, ElementModel parent, ListTables tables, Element.Type parentType)
            : base(papx, props, parent)
        {
        }

        /// <summary>The list this entry belongs to.</summary>
        public ListModel ListModel
        {
            get { return _list; }
            set { _list = value; }
        }

        public override Element.Type ElementType
        {
            get { return Element.Type.ListEntry; }
        }
    }
}
