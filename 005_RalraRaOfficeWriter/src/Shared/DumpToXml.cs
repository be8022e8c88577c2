/*
 * Writes the dump as an XML fragment. StartVariable opens a structure element, the Dump methods
 * each add one field element inside it, and EndVariable closes and flushes it, so the calls must
 * pair and nest. writeValue hands any IWordDump value this same writer, so a nested structure's
 * elements land inside the field that holds it. TableStream and Text are only stored here, for
 * dumping structures to read.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// Writes a diagnostic XML dump of a document's structures: each structure an element named
    /// after its type (with its description and count), each field an element named after it.
    /// Structures that can dump themselves (IWordDump) are dumped nested; others as their text.
    /// </summary>
    internal sealed class DumpToXml
    {
        private readonly XmlWriter mWriter;

        public DumpToXml(TextWriter output)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            // Fragment level lets several top-level elements follow one another, one per
            // StartVariable/EndVariable pair, without a single root element.
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            // The XmlWriter buffers its output, and EndVariable's Flush is what pushes the text
            // through to the TextWriter.
            mWriter = XmlWriter.Create(output, settings);
        }

        /// <summary>The table stream of the document being dumped, for structures that point into it.</summary>
        public sbyte[] TableStream { get; set; }

        /// <summary>The text pieces of the document being dumped.</summary>
        public object Text { get; set; }

        public void StartVariable<T>(T variable, string description, uint count)
        {
            // The element is named from the runtime type when there is a value, else from the
            // declared T. EncodeLocalName escapes characters not allowed in XML names, e.g. a
            // generic "List`1" becomes "List_x0060_1".
            mWriter.WriteStartElement(XmlConvert.EncodeLocalName(variable == null ? typeof(T).Name : variable.GetType().Name));
            if (!string.IsNullOrEmpty(description))
                mWriter.WriteAttributeString("description", description);
            // The count is written even when it is 0.
            mWriter.WriteAttributeString("count", count.ToString());
        }

        public void EndVariable()
        {
            // Closes whichever element is open, so it must follow its StartVariable after all the
            // fields are written.
            mWriter.WriteEndElement();
            mWriter.Flush();
        }

        public void DumpVariable(string name, string description, object value)
        {
            startField(name, description);
            writeValue(value);
            mWriter.WriteEndElement();
        }

        public void DumpHex(string name, string description, sbyte[] data)
        {
            startField(name, description);
            if (data != null)
                mWriter.WriteCData(SAHexDump.hexDump(data, ""));
            mWriter.WriteEndElement();
        }

        public void DumpCData(string name, string description, string text)
        {
            startField(name, description);
            if (text != null)
                mWriter.WriteCData(text.Replace("]]>", "]]]]><![CDATA[>"));
            mWriter.WriteEndElement();
        }

        public void DumpEnumerable(string name, string description, IEnumerable items)
        {
            startField(name, description);
            if (items != null)
            {
                // Each item becomes an <item> element with the same null, nested or text handling
                // as a single field.
                foreach (object item in items)
                    DumpVariable("item", null, item);
            }
            mWriter.WriteEndElement();
        }

        public void DumpEnumerable<T>(string name, string description, List<T> items)
        {
            // List<T> is also a non-generic IEnumerable, so this overload only forwards to the one
            // above.
            DumpEnumerable(name, description, (IEnumerable)items);
        }

        public void DumpSimpleDictionary<TKey, TValue>(string name, string description, IDictionary<TKey, TValue> items)
        {
            startField(name, description);
            if (items != null)
            {
                foreach (KeyValuePair<TKey, TValue> item in items)
                {
                    // Each pair becomes an <entry> element holding <key> and <value> children, in
                    // the dictionary's own enumeration order.
                    mWriter.WriteStartElement("entry");
                    DumpVariable("key", null, item.Key);
                    DumpVariable("value", null, item.Value);
                    mWriter.WriteEndElement();
                }
            }
            mWriter.WriteEndElement();
        }

        private void startField(string name, string description)
        {
            mWriter.WriteStartElement(XmlConvert.EncodeLocalName(name));
            if (!string.IsNullOrEmpty(description))
                mWriter.WriteAttributeString("description", description);
        }

        private void writeValue(object value)
        {
            // The null attribute must come before any content, and here it is the first thing
            // written after the start tag and its attributes.
            if (value == null)
                mWriter.WriteAttributeString("null", "true");
            else if (value is IWordDump)
                ((IWordDump)value).WordDump(this, 0);
            else
                mWriter.WriteString(value.ToString());
        }
    }
}
