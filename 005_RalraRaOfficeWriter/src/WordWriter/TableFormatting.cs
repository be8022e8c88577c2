/*
 * Public wrapper around a table formatting model, created only by library code.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Table formatting.</summary>
    public class TableFormatting
    {
        private readonly TableFormattingModel mModel;
        internal TableFormatting(TableFormattingModel aModel)
        {
            mModel = aModel;
        }
    }
}
