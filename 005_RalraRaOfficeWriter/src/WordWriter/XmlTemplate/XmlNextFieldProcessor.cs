/*
 * Advances a data binding to its next record while adding no visible text or child content. When
 * the property bag asks to preserve fields, the advance is wrapped in field start, instructions,
 * separator and end markup.
 */
using System.Collections.Generic;
using System.Xml;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using RalraRa.OfficeWriter.Shared;
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class XmlNextFieldProcessor : XmlFieldProcessor
    {
        public XmlNextFieldProcessor(XmlFieldInstructions instructions, WordWriterPropertyBag propertyBag)
            : base(instructions, propertyBag)
        {
        }



        /// <summary>
        /// Yields nothing, so comparisons and traversals see this field as empty in both
        /// directions.
        /// </summary>
        public override IEnumerable<IIrreducibleComparableText> GetChildren()
        {
            yield break;
        }

        public override IEnumerable<IIrreducibleComparableText> GetChildrenReversed()
        {
            yield break;
        }

        public override string VisibleText()
        {
            return string.Empty;
        }

        public override void Write(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage, IWritingBinding binding)
        {
            // Without PreserveFields, only the binding advance below happens and nothing is
            // written.
            if (propertyBag.PreserveFields)
            {
                WriteFieldStart(writer);
                instructions.Write(writer, binaryDataStorage);
                WriteFieldSeparator(writer);
            }
            // A null binding or one already after its last record is left as is.
            if (binding != null && !binding.AfterLast)
            {
                binding.Next();
            }
            if (propertyBag.PreserveFields)
            {
                WriteFieldEnd(writer);
            }
        }

        /// <summary>
        /// Writes nothing on rewrite.
        /// </summary>
        public override void Rewrite(XmlWriter writer)
        {
        
        }
    }
}
