/*
 * Raised with a fixed message when code accesses a stream that is already closed.
 */
namespace RalraRa.OfficeWriter.Shared
{
    class ClosedStreamException : WordWriter.SAException
    {
        public ClosedStreamException():base("Cannot access a closed Stream.")
        {
        }
    }
}
