namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A list of paragraphs.</summary>
    public class List : Element
    {
        internal List(ListModel aModel) : base(aModel)
        {
        }
    }
}
