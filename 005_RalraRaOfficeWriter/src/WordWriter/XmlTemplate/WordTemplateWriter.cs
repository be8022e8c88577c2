using System;
using System.IO;
using System.Xml;
using System.Text;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	class WordTemplateWriter
	{
        public static XmlWriter Create(Stream outputStream)
        {
            // Namespaces off lets names like "w:fldChar" be written literally without declaring
            // prefixes.
            return new XmlTextWriter(new StreamWriter(outputStream)) { Namespaces = false };
        }

        public static XmlWriter Create(StringBuilder sb)
        {
            return new XmlTextWriter(new StringWriter(sb)) { Namespaces = false };
        }


        /// <summary>
        /// Copies one element and its children except those whose names are listed. names is sorted
        /// in place for BinarySearch, so the caller's array is reordered. The element's end tag is
        /// copied as the loop's last node.
        /// </summary>
        public static void FilterOneDepth(XmlReader reader, XmlWriter writer, params string[] names)
        {
            Array.Sort(names);
            XmlReader elementReader = reader.ReadSubtree();

            elementReader.Read();
            writer.WriteStartElement(elementReader.Name);
            writer.WriteAttributes(elementReader, false);

            elementReader.Read(); // gets inside element
            while (!elementReader.EOF)
            {
                // WriteNode and Skip both advance the reader, so the loop makes progress without
                // an explicit Read.
                if (Array.BinarySearch(names, elementReader.Name) < 0)
                    writer.WriteNode(elementReader, false);
                else
                    elementReader.Skip();
            }
        }
	}
}
