/*
 * Abstract contract for template instruction pieces: two output methods that take binary storage,
 * and a rewrite method that passes a field case type by reference.
 */
using System.Xml;
using RalraRa.OfficeWriter;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal abstract class InstructionPiece
    {
        public abstract void WriteOutput(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage, ref FieldCaseType caseType);

        public abstract void Write(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage);

        public abstract void Rewrite(XmlWriter writer, ref FieldCaseType type);
    }
}
