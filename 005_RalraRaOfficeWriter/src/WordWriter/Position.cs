namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A position in the text.</summary>
    public class Position : Element
    {
        internal Position(PositionModel aModel) : base(aModel)
        {
        }
    }
}
