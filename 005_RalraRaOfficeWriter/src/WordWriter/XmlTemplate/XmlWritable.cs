/*
 * A contract for objects that write themselves to an XmlWriter.
 */
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    interface XmlWritable
    {
        void WriteTo(System.Xml.XmlWriter writer);
    }
}
