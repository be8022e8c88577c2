namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A run of characters with one formatting.</summary>
    public class CharacterRun : Element
    {
        internal CharacterRun(CharacterRunModel aModel) : base(aModel)
        {
        }
    }
}
