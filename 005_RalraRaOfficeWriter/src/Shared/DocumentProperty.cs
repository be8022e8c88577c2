/*
 * Builds directory entries for streams, either new from a name and a byte size and marked as the
 * document type, or read from existing directory bytes at an index.
 */
namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A stream entry of the directory.
    /// </summary>
    internal class DocumentProperty : Property
    {
        internal DocumentProperty(string name, int size) : base(name)
        {
            PropertyType = PropertyConstants_Fields.DOCUMENT_TYPE;
            setSize(size);
        }

        internal DocumentProperty(int index, sbyte[] array, int offset) : base(index, array, offset)
        {
        }
    }
}
