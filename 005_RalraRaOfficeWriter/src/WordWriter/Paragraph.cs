/*
 * Public paragraph element over the model it is built from.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A paragraph.</summary>
    public class Paragraph : Element
    {
        internal Paragraph(ParagraphModel aModel) : base(aModel)
        {
        }
    }
}
