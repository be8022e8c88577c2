using RalraRa.OfficeWriter.PowerPointWriter.Model;

namespace RalraRa.OfficeWriter.PowerPointWriter.XmlModel
{
    /// <summary>The package parts besides the slides, as PresentationFile.Assets.</summary>
    internal sealed class PptXmlParts : IAssetCollection
    {
        private readonly PresentationParser parser;

        internal PptXmlParts(PresentationParser parser)
        {
            this.parser = parser;
        }
    }
}
