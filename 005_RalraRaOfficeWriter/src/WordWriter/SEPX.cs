namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A section [Start, End): its descriptor and its properties.</summary>
    internal sealed class SEPX : PropertyNode
    {
        private readonly SectionDescriptor _sed;

        public SEPX(SectionDescriptor sed, int start, int end, SectionProperties props) : base(start, end, props)
        {
            _sed = sed;
        }

        public SectionDescriptor SectionDescriptor
        {
            get { return _sed; }
        }

        public SectionProperties SectionProperties
        {
            // The base holds the props passed to the constructor; this cast relies on that.
            get { return (SectionProperties) _buf; }
        }

        public sbyte[] Grpprl
        {
            // This is rebuilt on every read, so it follows the current SectionProperties.
            get { return SectionSprmCompressor.compressSectionProperty(SectionProperties); }
        }
    }
}
