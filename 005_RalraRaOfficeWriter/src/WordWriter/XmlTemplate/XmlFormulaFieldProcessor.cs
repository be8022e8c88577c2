/*
 * Writes a formula field's bound value into the document as text, and can write the last result
 * again. WriteData gets the value from the binding, picks a getter by the value's data type and
 * passes the typed value to the base class's Write overloads. Rewrite writes lastResultString, a
 * field of the base class, between the before and after text. It writes nothing while that field
 * is null.
 */
using System;
using System.Xml;
using static RalraRa.OfficeWriter.Shared.MarkerData;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using System.Diagnostics;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class XmlFormulaFieldProcessor : XmlBaseMergeFieldProcessor<FormulaFieldNameParser>
    {
        public XmlFormulaFieldProcessor(IReadOnlyXmlFieldInstructions instructions, WordWriterPropertyBag propertyBag,
                                        FormulaFieldNameParser nameParser)
            : base(instructions, propertyBag, nameParser)
        {
        }

        public override void Rewrite(XmlWriter writer)
        {
            Debug.Assert(writer != null);

            // No held result means nothing at all is written, so the before and after text are
            // skipped as well.
            if (lastResultString == null) return;

            // The case state is passed by ref, so any change RewriteBeforeText makes to it carries
            // over into RewriteAfterText.
            FieldCaseType caseType = startingCaseType;
            RewriteBeforeText(writer, ref caseType);
            XmlTags.WriteText(writer, lastResultString);
            RewriteAfterText(writer, ref caseType);
        }

        protected override void WriteData(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage, IWritingBinding binding)
        {
            IWritingData data = GetData(binding);
            // If GetData returns null, the write ends here with no output.
            if (data == null) return;

            Types dataType = data.GetDataType();
            switch (dataType)
            {
                case Types.Double:
                    {
                        double dbl = data.GetDouble(); 
                        Write(dbl, writer, binaryDataStorage);
                    }
                    break;
                case Types.Date:
                    {
                        DateTime i = data.GetDate();
                        Write(i, writer, binaryDataStorage);
                    }
                    break;
                // Single values are read with GetDouble and written exactly like Double.
                case Types.Single:
                    {
                        double dbl = data.GetDouble(); 
                        Write(dbl, writer, binaryDataStorage);
                    }
                    break;
                // Int8, Int16 and Int32 all go through GetInt and the int overload. Only Int64
                // uses GetLong.
                case Types.Int8:
                case Types.Int16:
                case Types.Int32:
                    {
                        int i = data.GetInt(); 
                        Write(i, writer, binaryDataStorage);
                    }
                    break;
                case Types.Int64:
                    {
                        long l = data.GetLong(); 
                        Write(l, writer, binaryDataStorage);
                    }
                    break;
                case Types.Bool:
                    {
                        bool b = data.GetBoolean(); 
                        // Booleans are written as the literal strings "True" or "False", through
                        // the string overload.
                        Write(b ? "True" : "False", writer, binaryDataStorage);
                    }
                    break;
                // A None value writes nothing.
                case Types.None:
                    break;
                case Types.SST:
                    // A shared string table value cannot occur in a Word document, so it throws
                    // instead of writing.
                    throw new InvalidOperationException("Shared String Table is not valid in WordWriter");
                default:
                    // Any type not listed above is read with GetString and written as text.
                    string s = data.GetString(); 
                    Write(s, writer, binaryDataStorage);
                    break;
            }
        }
    }
}
