/*
 * Public table element, built internally from a table model.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A table.</summary>
    public class Table : Element
    {
        internal Table(TableModel aModel) : base(aModel)
        {
        }
    }
}
