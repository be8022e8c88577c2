/*
 * Holds the single char attribute of a DrawingML element, read from an XmlReader and written back
 * out as text. The reading constructor takes the attribute first, then walks the remaining nodes,
 * offering each element to the inherited ProcessElement and skipping the subtree of any it claims.
 * Output goes through WriteElementCore with the DrawingML main namespace; WriteAttributes emits
 * the char value and WriteChildren emits nothing.
 */
using System;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    internal partial class CharElement : ElementBase, ICharElement, IElementWriter
    {
        public CharElement() { }
        public CharElement(XmlReader reader)
          : base(reader) {
            string attrValue = reader.GetAttribute("char", "");

              // A missing or empty attribute leaves charField and char_isSet untouched, so
              // char_isSet is true only for a non-empty value.
              if (attrValue != null)
              {
                  if (attrValue.Length > 0)
                  {
                      this.charField = Convert.ToString(attrValue, System.Globalization.CultureInfo.InvariantCulture);
                      this.char_isSet = true;
                  }
              }

              // Skip already moves the reader onto the next node, so this flag stops the following
              // pass from calling Read again and stepping over that node.
              bool alreadyAdvanced = false;
              // The loop runs until the reader reports EOF, consuming everything the reader still
              // holds.
              while (!reader.EOF)
              {
                  if (!alreadyAdvanced)
                      reader.Read();
                  alreadyAdvanced = false;

                  if (reader.NodeType != XmlNodeType.Element)
                      continue;

                  if (this.ProcessElement(reader))
                  {
                      reader.Skip();
                      alreadyAdvanced = true;
                  }
              }

        }

        protected override void ResetState() { }

        protected override void InitializeState() { }

        protected override void ClearState() { }

        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public override void WriteAttributes(TextWriter writer)
        {
            // The attribute is written whether or not char_isSet is true, so an unset element
            // writes whatever charField currently holds.
            writer.Write(" char=\"");
            WriteValue(writer, this.charField);
            writer.Write("\"");
        }

        public override void WriteChildren(TextWriter writer, WriteContext context) { }

        public CharElement CloneCharElement()
        {
            // Built with the parameterless constructor, so no reader is needed; the value and its
            // set flag both carry over.
            CharElement copy = new CharElement();
            copy.charField = this.charField;
            copy.char_isSet = this.char_isSet;
            return copy;
        }

        ICharElement ICharElement.Clone()
        {
            return CloneCharElement();
        }

        public override ElementBase CloneElement()
        {
            return CloneCharElement();
        }
    }
}
