/*
 * Adapts an XmlBlock to the InstructionPiece contract by forwarding each operation to the wrapped
 * block.
 */
using System.Xml;
using RalraRa.OfficeWriter;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class InstructionBlock : InstructionPiece
    {
        private readonly XmlBlock block;

        public InstructionBlock(XmlBlock block)
        {
            this.block = block;
        }

        #region InstructionPiece Members

        public override void WriteOutput(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage, ref FieldCaseType caseType)
        {
            // caseType is neither read nor changed here, so the caller keeps its value, and the
            // output matches Write.
            block.ProcessingWrite(writer,binaryDataStorage);
        }

        public override void Write(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {
            block.ProcessingWrite(writer, binaryDataStorage);
        }

        public override void Rewrite(XmlWriter writer, ref FieldCaseType type)
        {
            // The block rewrites using only the writer, without binary storage, and type is left
            // unchanged.
            block.Rewrite(writer);
        }

        #endregion
    }
}
