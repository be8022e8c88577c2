/*
 * Models a DrawingML text field: id and type attributes plus optional run properties (rPr),
 * paragraph properties (pPr) and text (t). The reading constructor takes both attributes, then
 * scans the reader's element nodes. The inherited ProcessElement gets first claim on each one;
 * otherwise child objects are built from subtree readers, or the t content is decoded. Writing
 * emits id always and type only when set, then the children in the fixed order rPr, pPr, t.
 * CloneTextField copies the attributes and passes both property objects through their own DeepCopy
 * and Duplicate methods.
 */
using System;
using System.IO;
using System.Web;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    internal partial class TextField : ElementBase, ITextField, IElementWriter
    {
        public TextField() { }
        public TextField(XmlReader reader)
          : base(reader) {
            string attrValue = reader.GetAttribute("id", "");

            // Only a non-empty id sets id_isSet; type below follows the same rule, so an empty
            // type="" counts as unset.
            if (attrValue != null)
                if (attrValue.Length > 0) {
                    this.idField = Convert.ToString(attrValue, System.Globalization.CultureInfo.InvariantCulture);
                    this.id_isSet = true;
                }

            attrValue = reader.GetAttribute("type", "");
        
              if (attrValue != null)
              {
                  if (attrValue.Length > 0) {
                      this.typeField = Convert.ToString(attrValue, System.Globalization.CultureInfo.InvariantCulture);
                      this.type_isSet = true;
                  }
              }
        
              bool alreadyAdvanced = false;
              while (!reader.EOF)
              {
                  if (!alreadyAdvanced)
                      reader.Read();
                  alreadyAdvanced = false;

                  if (reader.NodeType != XmlNodeType.Element)
                      continue;

                  // Elements claimed by ProcessElement are skipped whole, so their descendants
                  // never reach the name checks below.
                  if (this.ProcessElement(reader)) {
                      reader.Skip();
                      alreadyAdvanced = true;
                      continue;
                  }

                  // An element matching none of rPr, pPr or t is not skipped: the next Read enters
                  // its content, so its own child elements are examined by these same checks.
                  if (reader.LocalName == "rPr") {
                      // ReadSubtree limits the child reader to this rPr element, and the extra
                      // Read positions it on the rPr start tag before the TextCharacterProperties
                      // constructor receives it.
                      System.Xml.XmlReader subreader = reader.ReadSubtree();
                      subreader.Read();
                      this.rPrField = new TextCharacterProperties(subreader);
                      continue;
                }

                // Read the same way as rPr, into a ParagraphProperties.
                if (reader.LocalName == "pPr") {
                    System.Xml.XmlReader subreader = reader.ReadSubtree();
                    subreader.Read();
                    this.pPrField = new ParagraphProperties(subreader);
                    continue;
                }
                  if (reader.LocalName == "t") {
                      // The inner markup is HTML-decoded, so entities such as &amp; are stored as
                      // plain characters; ReadInnerXml also moves past the element.
                      this.tField = Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                      alreadyAdvanced = true;
                      continue;
                  }
              }
        }

        protected override void ResetState()
        {
            // Only the type flag is cleared; typeField, id, its flag and the child fields keep
            // their values.
            this.type_isSet = false;
        }

        protected override void InitializeState() { }

        protected override void ClearState() { }

        public TextCharacterProperties GetRunProperties()
        {
            return this.rPrField;
        }

        public void SetRunProperties(TextCharacterProperties value)
        {
            this.rPrField = value;
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool flag)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, flag);
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {
            // Unlike the overload with the extra flag, this passes the namespace into another
            // WriteElement overload instead of calling WriteElementCore directly.
            this.WriteElement(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public override void WriteAttributes(TextWriter writer)
        {
            // id is written even when id_isSet is false, whereas type is gated on its flag.
            writer.Write(" id=\"");
            WriteValue(writer, this.idField);
            writer.Write("\"");

            if (this.type_isSet)
            {
                writer.Write(" type=\"");
                WriteValue(writer, this.typeField);
                writer.Write("\"");
            }
        }

        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
            this.WriteRunProperties(writer, context);
            this.WriteParagraphProperties(writer, context);
            this.WriteText(writer, context);
        }

        public void WriteRunProperties(TextWriter writer, WriteContext context)
        {
            // The newline is written even when rPr is null, so a field with no run properties
            // still gets this line break; WriteParagraphProperties does the same for pPr.
            writer.Write("\n");
            if (this.rPrField != null)
                this.rPrField.WriteChildElement(writer, "rPr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public void WriteParagraphProperties(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (this.pPrField != null)
                this.pPrField.WriteChildElement(writer, "pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public void WriteText(TextWriter writer, WriteContext context)
        {
            // A field that had no t element writes no t child, but an empty string still produces
            // one.
            if (this.tField == null)
                return;
            WriteSimpleElement(writer, context, "t", "http://schemas.openxmlformats.org/drawingml/2006/main", this.tField);
        }

        public TextField CloneTextField()
        {
            TextField copy = new TextField();
            copy.idField = this.idField;
            copy.id_isSet = this.id_isSet;
            // When type is unset, the copy keeps typeField at its default rather than the
            // original's value, which ResetState may have left behind with the flag cleared.
            if (this.type_isSet)
            {
                copy.type_isSet = true;
                copy.typeField = this.typeField;
            }
            // Null property objects stay null; present ones are replaced by the result of DeepCopy
            // or Duplicate.
            copy.rPrField = this.rPrField == null ? null : this.rPrField.DeepCopy();
            copy.pPrField = this.pPrField == null ? null : this.pPrField.Duplicate();
            copy.tField = this.tField;
            return copy;
        }

        ITextField ITextField.Clone()
        {
            return CloneTextField();
        }

        public override ElementBase CloneElement()
        {
            return CloneTextField();
        }
    }
}
