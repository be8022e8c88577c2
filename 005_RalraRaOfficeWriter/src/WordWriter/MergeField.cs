/*
 * Public MERGEFIELD element over the model it is built from.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A MERGEFIELD field.</summary>
    public class MergeField : Element
    {
        internal MergeField(MergeFieldModel aModel) : base(aModel)
        {
        }
    }
}
