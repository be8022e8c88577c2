namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A drawing colour property: red in the low byte, then green and blue.
    /// </summary>
    internal class EscherRGBProperty : EscherSimpleProperty
    {
        public EscherRGBProperty(short id, int rgbColor) : base(id, rgbColor) { }

        public EscherRGBProperty(int id, int rgbColor) : base(id, rgbColor) { }
    }
}
