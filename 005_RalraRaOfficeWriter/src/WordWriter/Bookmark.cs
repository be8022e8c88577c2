/*
 * Public wrapper around an internal bookmark model, created only by internal code.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A bookmark.</summary>
    public class Bookmark : Element
    {
        internal Bookmark(BookmarkModel aModel) : base(aModel)
        {
        }
    }
}
