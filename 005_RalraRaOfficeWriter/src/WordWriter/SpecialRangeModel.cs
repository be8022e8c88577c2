namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// A range used for the document's own bookkeeping edits (such as the header/footer table's
    /// guard paragraph), whose changes the header/footer offsets ignore.
    /// </summary>
    internal sealed class SpecialRangeModel : ElementModel
    {
        public SpecialRangeModel(int start, int end, WWDocument doc, int subDocType) : base(start, end, doc, subDocType, 0)
        {
        }
    }
}
