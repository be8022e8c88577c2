namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Base of the classes that apply sprms to property sets.</summary>
    internal abstract class SprmUncompressor
    {
        /// <summary>A toggle or flag operand: anything but 0 is set.</summary>
        protected static bool getFlag(int x)
        {
            return x != 0;
        }
    }
}
