/*
 * Represents a field placed at paragraph level. It holds its reference data, an optional field
 * source and an enabled flag, all set before Initialize runs. WriteParagraph emits the paragraph
 * element. Private helpers read a data item as bytes and replace the field's content with an image
 * registered through the PartWriter. The static validator walks the element names enclosing a
 * field, innermost first, and throws a FieldException naming the field when its nesting is not a
 * run or simple field inside a paragraph inside an allowed container.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using RalraRa.OfficeWriter.Shared;
using System.Xml;
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal partial class ParagraphField : TemplateContainer<ParagraphSource>
    {
        public ParagraphField(DocumentContext2 A_0, RenderOptions A_1, ReferenceData A_2, ParagraphSource A_3, FieldSource A_4, bool A_5)
            : base(A_0, A_1, A_3)
        {
            // The values are assigned before Initialize runs, so they are already in place when it
            // is called.
            this.IsEnabled = A_5;
            this.reference = A_2;
            this.fieldSource = A_4;
            this.Initialize();
        }
        public bool IsEnabled { get; set; }
        public override void WriteParagraph(XmlWriter A_0)
        {
            // Without a field source a plain w:p is opened; WriteEndElement then closes whatever
            // element was left open last, which in the plain case gives an empty paragraph.
            if (this.fieldSource == null)
            {
                A_0.WriteStartElement("w:p");
            }
            else
            {
                this.fieldSource.WriteParagraphStart(A_0);
            }
            A_0.WriteEndElement();
        }
        /// <summary>
        /// A null value does nothing, and so does a binary value whose bytes are null or empty.
        /// Non-empty bytes are handed to the callback. Any other kind throws SAException with the
        /// supplied message.
        /// </summary>
        private void ReadBinaryValue(FieldNodeData A_0, string A_1, Action<byte[]> A_2)
        {
            switch (A_0.GetValueKind())
            {
                case DataItem.ValueKind.Null:
                    {
                        break;
                    }
                case DataItem.ValueKind.Binary:
                    {
                        byte[] bytes = A_0.GetBytes();
                        if (bytes != null && bytes.Length > 0)
                        {
                            A_2(bytes);
                        }
                        break;
                    }
                default:
                    {
                        throw new SAException(A_1);
                    }
            }
        }
        /// <summary>
        /// Existing content is cleared and the node marked as replaced before the image is added;
        /// the relationship id is stored before WriteContent is called, so it is already set when
        /// content is written.
        /// </summary>
        private void WriteBinaryContent(byte[] A_0, ParagraphSource.ParagraphRun A_1, XmlWriter A_2, PartWriter A_3)
        {
            this.ClearContent();
            this.SetReplaced(true);
            this.imageRelationshipId = A_3.AddImage(A_0, A_1);
            this.WriteContent(A_2, A_3, false);
        }
        private void WriteEmptyContent(XmlWriter A_0)
        {
            // Passes no PartWriter and true as the third argument.
            this.WriteContent(A_0, null, true);
        }
        /// <summary>
        /// For example, w:r, w:p, w:tc passes, as does w:p, w:body. The sequence w:r, w:hyperlink
        /// fails through ThrowForContainer with the hyperlink message. The sequence w:p,
        /// w:sdtContent fails with the document tag message. Running out of names at any level also
        /// throws.
        /// </summary>
        public static void ValidateFieldContainers(IEnumerable<string> A_0, string A_1)
        {
            IEnumerator<string> enumerator = A_0.GetEnumerator();
            if (!enumerator.MoveNext())
            {
                throw new FieldException(string.Format("Field: {0} is at the root level of the document; fields must be in a paragraph", A_1));
            }
            // An optional run or simple-field level may come first, and after it the next name
            // must be w:p.
            if (enumerator.Current == "w:r" || enumerator.Current == "w:fldSimple")
            {
                if (!enumerator.MoveNext())
                {
                    throw new FieldException(string.Format("Field: {0} is at the root level of the document; fields must be in a paragraph", A_1));
                }
                if (enumerator.Current != "w:p")
                {
                    ThrowForContainer(A_1, enumerator.Current);
                }
            }
            else if (enumerator.Current != "w:p")
            {
                ThrowForContainer(A_1, enumerator.Current);
            }
            // The element around the paragraph must be one of the listed containers; custom XML
            // and content controls get specific messages and anything else gets the generic one.
            if (!enumerator.MoveNext())
            {
                throw new FieldException(string.Format("Field: {0} is in a paragraph at the root level of the document; this is an invalid document", A_1));
            }
            switch (enumerator.Current)
            {
                case "w:body":
                case "w:comment":
                case "w:docPartBody":
                case "w:endnote":
                case "w:footnote":
                case "w:ftr":
                case "w:hdr":
                case "w:tc":
                    return;
                case "w:customXml":
                    throw new FieldException(string.Format("Fields for external documents {0} are not supported; Field: {1}", "in custom XML", A_1));
                case "w:sdtContent":
                    throw new FieldException(string.Format("Fields for external documents {0} are not supported; Field: {1}", "in a document tag", A_1));
                default:
                    throw new FieldException(string.Format("Field: {0} is contained within invalid content or formatting", A_1));
            }
        }
        /// <summary>
        /// Always throws; the enclosing element name only selects the message, and unknown names
        /// get the generic invalid-content text.
        /// </summary>
        private static void ThrowForContainer(string A_0, string A_1)
        {
            switch (A_1)
            {
                case "w:bdo":
                case "w:dir":
                    throw new FieldException(string.Format("Fields for external documents {0} are not supported; Field: {1}", "in the opposite direction (e.g. right-to-left) as the containing paragraph", A_0));
                case "w:customXml":
                    throw new FieldException(string.Format("Fields for external documents {0} are not supported; Field: {1}", "in custom XML", A_0));
                case "w:fldSimple":
                    throw new FieldException(string.Format("Fields for external documents {0} are not supported; Field: {1}", "in another field", A_0));
                case "w:hyperlink":
                    throw new FieldException(string.Format("Fields for external documents {0} are not supported; Field: {1}", "in a hyperlink", A_0));
                case "w:sdtContent":
                    throw new FieldException(string.Format("Fields for external documents {0} are not supported; Field: {1}", "in a document tag", A_0));
                case "w:smartTag":
                    throw new FieldException(string.Format("Fields for external documents {0} are not supported; Field: {1}", "in a smart tag", A_0));
                case "m:r":
                    throw new FieldException(string.Format("Fields for external documents {0} are not supported; Field: {1}", "in an equation", A_0));
                case "w:del":
                    throw new FieldException(string.Format("Fields for external documents {0} are not supported; Field: {1}", "in changes tracked as a deletion", A_0));
                case "w:ins":
                    throw new FieldException(string.Format("Fields for external documents {0} are not supported; Field: {1}", "in changes tracked as an insertion", A_0));
                case "w:moveFrom":
                    throw new FieldException(string.Format("Fields for external documents {0} are not supported; Field: {1}", "in changes tracked as a move source", A_0));
                case "w:moveTo":
                    throw new FieldException(string.Format("Fields for external documents {0} are not supported; Field: {1}", "in changes tracked as a move destination", A_0));
                case "w:rt":
                    throw new FieldException(string.Format("Fields for external documents {0} are not supported; Field: {1}", "in a phonetic guide", A_0));
                case "w:rubyBase":
                    throw new FieldException(string.Format("Fields for external documents {0} are not supported; Field: {1}", "in text that has a phonetic guide", A_0));
                default:
                    throw new FieldException(string.Format("Field: {0} is contained within invalid content or formatting", A_0));
            }
        }
    }
}
