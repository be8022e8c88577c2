/*
 * Writes a single data value into the document. WriteFormattedValue looks up the field's data for
 * the given scope, dispatches on the value kind and passes a typed value to the matching
 * WriteFieldValue overload. WriteValue later emits resultText as text wrapped in run start and end
 * markup.
 */
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using System;
using System.Text;
using System.Xml;
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class ValueField : TemplateContainer<ValueSource>
    {
        public ValueField(DocumentContext2 A_0, RenderOptions A_1, ValueSource A_2)
            : base(A_0, A_1, A_2)
        {
        }
        public override void WriteValue(XmlWriter A_0)
        {
            // A null resultText writes nothing at all, not even an empty run.
            if (this.resultText == null)
            {
                return;
            }
            // Run start and end share one local copy passed by ref, so changes made by the start
            // are seen by the end without altering writeState.
            WriteState state = this.writeState;
            this.WriteRunStart(A_0, ref state);
            TemplateWriter.WriteText(A_0, this.resultText);
            this.WriteRunEnd(A_0, ref state);
        }
        protected override void WriteFormattedValue(XmlWriter A_0, PartWriter A_1, DataScope A_2)
        {
            FieldNodeData data = this.GetFieldData(A_2);
            if (data == null)
            {
                return;
            }
            switch (data.GetValueKind())
            {
                // Missing data and null values both leave the field unwritten.
                case DataItem.ValueKind.Null:
                    return;
                case DataItem.ValueKind.Double:
                    {
                        double doubleValue = data.GetDouble();
                        this.WriteFieldValue(doubleValue, A_0, A_1);
                        return;
                    }
                // Shared string values are rejected outright.
                case DataItem.ValueKind.SharedString:
                    throw new InvalidOperationException("Shared String Table is not valid in WordWriter");
                // Byte, Int16 and Int32 are read through GetInt32 and widened to long, so a byte
                // 200 reaches the Int64 overload as 200L.
                case DataItem.ValueKind.Byte:
                case DataItem.ValueKind.Int16:
                case DataItem.ValueKind.Int32:
                    {
                        int intValue = data.GetInt32();
                        this.WriteFieldValue((long)intValue, A_0, A_1);
                        return;
                    }
                case DataItem.ValueKind.Int64:
                    {
                        long longValue = data.GetInt64();
                        this.WriteFieldValue(longValue, A_0, A_1);
                        return;
                    }
                case DataItem.ValueKind.Decimal:
                    {
                        this.WriteFieldValue(data.GetDecimal(), A_0, A_1);
                        return;
                    }
                case DataItem.ValueKind.Boolean:
                    {
                        bool boolValue = data.GetBoolean();
                        // Booleans are written as the text "True" or "False", not as numbers.
                        string value = boolValue ? "True" : "False";
                        this.WriteFieldValue(value, A_0, A_1);
                        return;
                    }
                case DataItem.ValueKind.DateTime:
                    {
                        // The value is wrapped in a nullable and immediately unwrapped, so the
                        // DateTime overload receives a plain DateTime.
                        DateTime? dateTime = new DateTime?(data.GetDateTime());
                        DateTime value2 = dateTime.Value;
                        this.WriteFieldValue(value2, A_0, A_1);
                        return;
                    }
                // String, Binary and any kind not listed above are all read with GetString and
                // written as text.
                case DataItem.ValueKind.String:
                case DataItem.ValueKind.Binary:
                default:
                    {
                        string value3 = data.GetString();
                        this.WriteFieldValue(value3, A_0, A_1);
                        return;
                    }
            }
        }
    }
}
