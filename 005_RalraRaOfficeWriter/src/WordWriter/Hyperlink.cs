/*
 * Public element for a hyperlink, created only inside the assembly from a HyperlinkModel.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A HYPERLINK field.</summary>
    public class Hyperlink : Element
    {
        internal Hyperlink(HyperlinkModel aModel) : base(aModel)
        {
        }
    }
}
