/*
 * Writes a merge field's bound value into the document. WriteData chooses among four forms, in
 * this order: the column name, an image, an embedded RTF or HTML document, or the typed value as
 * text. An image is stored in binaryDataStorage, sized and written as an inline drawing. An
 * external document is stored as a part and written as a w:altChunk between closed and reopened
 * paragraphs. The _last* fields keep the relationship ids, sizes and extension, so Rewrite can
 * write the same markup again without storing anything. ValidateExternalDocFieldLocation checks
 * the stack of open tags before such a field is allowed.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using static RalraRa.OfficeWriter.Shared.MarkerData;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using System.Drawing;
using System.Drawing.Imaging;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class XmlMergeFieldProcessor : XmlBaseMergeFieldProcessor<MergeFieldNameParser>
    {
        /// <summary>
        /// Drawing id counter, passed in and increased before each drawing this class builds
        /// itself. Its current value becomes the docPr id and part of the picture names.
        /// </summary>
        private readonly MaxDrawingId _maxDrawingId;
        /// <summary>
        /// Markup written wherever a new paragraph must be opened. When it is null, a bare w:p
        /// start element is written instead.
        /// </summary>
        private readonly XmlWritable _paragraphStart;
        /// <summary>
        /// The image fields keep the extension, scaled size, analysed properties and relationship
        /// id from the last WriteImage. Rewrite uses them to build identical drawing XML without
        /// adding the image again.
        /// </summary>
        private string _lastImageExtension;
        private uint _lastImageHeight;
        private ImageProperties _lastImageProperties;
        private string _lastImageReference;
        private uint _lastImageWidth;
        /// <summary>
        /// Relationship id returned by AddExternalDoc. Both the first write and each rewrite use it
        /// as the altChunk r:id.
        /// </summary>
        private string _lastDocumentReference;

        public XmlMergeFieldProcessor(IReadOnlyXmlFieldInstructions instructions, WordWriterPropertyBag propertyBag,
            MaxDrawingId maxDrawingId, MergeFieldNameParser nameParser, XmlWritable paragraphStart, bool consumeContainingParagraph)
            : base(instructions, propertyBag, nameParser)
        {
            // This is set before ResetReplacedWithBlockElement runs below, because that method
            // reads it.
            ConsumeContainingParagraph = consumeContainingParagraph;
            _maxDrawingId = maxDrawingId;
            _paragraphStart = paragraphStart;
            ResetReplacedWithBlockElement();
        }

        /// <summary>
        /// Controls how an external document replaces its paragraph. When true, the containing
        /// paragraph is not kept open around the altChunk. It also decides whether
        /// ResetReplacedWithBlockElement clears the block flag.
        /// </summary>
        public bool ConsumeContainingParagraph { get; set; }

        /// <summary>
        /// Only an external-document field that consumes its paragraph has ReplacedWithBlockElement
        /// cleared. For every other field the flag is left as it is. WriteExternalDoc sets it to
        /// true.
        /// </summary>
        public override void ResetReplacedWithBlockElement()
        {
            if (fieldNameParser.IsExternalDoc)
            {
                if (ConsumeContainingParagraph)
                {
                    ReplacedWithBlockElement = false;
                }
            }
        }

        /// <summary>
        /// The single WriteEndElement closes whichever start was written. _paragraphStart must
        /// therefore leave its paragraph element open, just as the bare w:p branch does.
        /// </summary>
        public override void WriteEmptyParagraph(XmlWriter writer)
        {
            if (_paragraphStart != null)
            {
                _paragraphStart.WriteTo(writer);
            }
            else
            {
                writer.WriteStartElement("w:p");
            }

            writer.WriteEndElement();
        }

        protected override void WriteData(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage,
            IWritingBinding binding)
        {
            IWritingData data = GetData(binding);
            if (data == null) return;

            // UseFieldName takes priority over everything else. An image, signalled either by the
            // name parser or by an image in the instructions, comes before an external document.
            // Only then is the value written as text.
            if (fieldNameParser.UseFieldName)
            {
                // The column's name is written in place of its value.
                Write(data.GetColumnName(), writer, binaryDataStorage);
            }
            else if (fieldNameParser.IsImage || instructions.Image != null)
            {
                // The image is written only for non-empty Binary data. None writes nothing, and
                // any other type throws with this message.
                WriteBinaryData(data, "The merge field contains an embedded image but the data source doesn't.",
                                bytes => WriteImage(bytes, writer, binaryDataStorage));
            }
            else if (fieldNameParser.IsExternalDoc)
            {
                // Rtf selects the RTF message, and every other external document type gets the
                // HTML message.
                string error = fieldNameParser.ExternalDocType == MergeFieldNameParser.ExternalDocumentType.Rtf
                                   ? "The merge field contains an embedded RTF document but the data source doesn't."
                                   : "The merge field contains an embedded HTML document but the data source doesn't.";
                // The lambda captures the parser's document type, and WriteExternalDoc stores the
                // bytes under that format.
                WriteBinaryData(data, error,
                                bytes =>
                                WriteExternalDoc(bytes, fieldNameParser.ExternalDocType, writer, binaryDataStorage));
            }
            else
            {
                Types dataType = data.GetDataType();
                switch (dataType)
                {
                    case Types.Date:
                        {
                            DateTime i = data.GetDate();
                            Write(i, writer, binaryDataStorage);
                        }
                        break;
                    // Single and Double share the GetDouble path.
                    case Types.Single:
                    case Types.Double:
                        {
                            double dbl = data.GetDouble();
                            Write(dbl, writer, binaryDataStorage);
                        }
                        break;
                    case Types.Int8:
                    case Types.Int16:
                    case Types.Int32:
                        {
                            // Int8, Int16 and Int32 values all come through GetInt, while Int64
                            // uses GetLong below.
                            int l = data.GetInt();
                            Write(l, writer, binaryDataStorage);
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
                            // Booleans become the literal strings "True" or "False".
                            Write(b ? "True" : "False", writer, binaryDataStorage);
                        }
                        break;
                    case Types.None:
                        break;
                    case Types.SST:
                        // A shared string table value is rejected, because that storage does not
                        // exist in a Word document.
                        throw new InvalidOperationException("Shared String Table is not valid in WordWriter");
                    default:
                        // Every type not listed is written as its string value.
                        string s = data.GetString();
                        Write(s, writer, binaryDataStorage);
                        break;
                }
            }
        }

        /// <summary>
        /// Runs the write callback only for Binary data. None returns quietly, and any other type
        /// throws SAException with the caller's message.
        /// </summary>
        private void WriteBinaryData(IWritingData data, string error, Action<byte[]> write)
        {
            switch (data.GetDataType())
            {
                case Types.None:
                    return;
                case Types.Binary:
                    byte[] bytes = data.GetBytes();
                    // Null or empty bytes are skipped without invoking the callback, so no before
                    // or after text is written for that field.
                    if (bytes != null && bytes.Length > 0)
                        write(bytes);
                    break;
                default:
                    throw new SAException(error);
            }
        }

        private void WriteExternalDoc(byte[] doc, MergeFieldNameParser.ExternalDocumentType format, XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {
            // The field is marked as replaced by a block element. The document bytes are stored,
            // and the relationship id is kept for later rewrites.
            ReplacedWithBlockElement = true;
            _lastDocumentReference = binaryDataStorage.AddExternalDoc(doc, format);
            WriteExternalDoc(writer, binaryDataStorage, false);
        }

        private void RewriteExternalDoc(XmlWriter writer)
        {
            // Null storage is passed here. With rewrite set to true, that argument is never read,
            // because only the Rewrite variants of the before and after text are called.
            WriteExternalDoc(writer, null, true);
        }

        /// <summary>
        /// The altChunk is a block-level element, so it is written between paragraphs. Any run and
        /// paragraph still open are closed before it, and new ones are opened after it as needed.
        /// For example, with ConsumeContainingParagraph true and no before or after text, the
        /// output is the altChunk alone.
        /// </summary>
        private void WriteExternalDoc(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage, bool rewrite)
        {
            FieldCaseType caseType = startingCaseType;

            // When consuming the paragraph, a fresh paragraph and run are opened to hold the
            // before text. Without consuming, the containing run is still open and takes the
            // before text. In both cases the two closes below end that run and its paragraph.
            if (HasBeforeText)
            {
                if (ConsumeContainingParagraph)
                {
                    if (_paragraphStart != null)
                    {
                        _paragraphStart.WriteTo(writer);
                    }
                    else
                    {
                        writer.WriteStartElement("w:p");
                    }

                    writer.WriteStartElement("w:r");
                }

                if (rewrite)
                {
                    RewriteBeforeText(writer, ref caseType);
                }
                else
                {
                    WriteBeforeText(writer, binaryDataStorage, ref caseType);
                }

                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            else if (!ConsumeContainingParagraph)
            {
                writer.WriteEndElement();
                writer.WriteEndElement();
            }

            // Placeholder result text. LastComparableText wraps it in a
            // NonComparableEmbeddedDocument.
            lastResultString = "--Embedded Document--";

            writer.WriteStartElement("w:altChunk");
            writer.WriteAttributeString("r:id", _lastDocumentReference);
            writer.WriteEndElement();

            // A paragraph and run are reopened when there is after text to hold. They are also
            // reopened when the containing paragraph is not consumed, so that its remaining
            // template markup still has an open run and paragraph to close.
            if (HasAfterText || !ConsumeContainingParagraph)
            {
                if (_paragraphStart != null)
                {
                    _paragraphStart.WriteTo(writer);
                }
                else
                {
                    writer.WriteStartElement("w:p");
                }
                writer.WriteStartElement("w:r");
            }

            if (rewrite)
            {
                RewriteAfterText(writer, ref caseType);
            }
            else
            {
                WriteAfterText(writer, binaryDataStorage, ref caseType);
            }

            // Only the consuming case with after text closes what it opened above. In the
            // non-consuming case, the reopened run and paragraph are left for the template's own
            // closing tags.
            if (HasAfterText && ConsumeContainingParagraph)
            {
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }

        private void WriteImage(byte[] image, XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {
            FieldCaseType caseType = startingCaseType;

            WriteBeforeText(writer, binaryDataStorage, ref caseType);

            // If the analysis supplies a PngImage, that image is stored in place of the original
            // bytes, under the extension the analysis reports.
            _lastImageProperties = new ImageProperties(image);

            _lastImageReference = binaryDataStorage.AddImage
                (_lastImageProperties.PngImage ?? image, _lastImageProperties.Extension);

            // An image in the instructions writes its own drawing markup. Otherwise the size comes
            // from the field name parser, is scaled, and the drawing is built by WriteXmlForImage.
            if (instructions.Image != null)
            {
                instructions.Image.WriteTo(writer, _lastImageProperties, _lastImageReference, _maxDrawingId);
            }
            else
            {
                _lastImageWidth = fieldNameParser.ImageWidth;
                _lastImageHeight = fieldNameParser.ImageHeight;
                _lastImageExtension = _lastImageProperties.Extension;

                // The counter is increased before the XML is written, so docPr and the picture
                // names use the new value.
                _maxDrawingId.Increment();

                // ScaleImage adjusts width and height by ref according to the parser's scaling
                // type. The results stay in the fields, so Rewrite writes the same size.
                ImageScaling.ScaleImage(_lastImageProperties, ref _lastImageWidth, ref _lastImageHeight,
                    fieldNameParser.HowToScaleTheImage);

                WriteXmlForImage(writer);
            }

            WriteAfterText(writer, binaryDataStorage, ref caseType);
        }

        /// <summary>
        /// Builds an inline DrawingML picture. The same scaled width and height appear in wp:extent
        /// and a:ext, in DrawingML's EMU units. The docPr id and the names use the current counter
        /// value, and a:blip embeds the stored image by its relationship id.
        /// </summary>
        private void WriteXmlForImage(XmlWriter writer)
        {
            writer.WriteStartElement("w:drawing");
            writer.WriteStartElement("wp:inline");
            writer.WriteAttributeString("distT", "0");
            writer.WriteAttributeString("distB", "0");
            writer.WriteAttributeString("distL", "0");
            writer.WriteAttributeString("distR", "0");
            writer.WriteStartElement("wp:extent");
            writer.WriteAttributeString("cx", _lastImageWidth.ToString());
            writer.WriteAttributeString("cy", _lastImageHeight.ToString());
            writer.WriteEndElement();
            writer.WriteStartElement("wp:effectExtent");
            writer.WriteAttributeString("l", "0");
            writer.WriteAttributeString("t", "0");
            writer.WriteAttributeString("r", "0");
            writer.WriteAttributeString("b", "0");
            writer.WriteEndElement();
            writer.WriteStartElement("wp:docPr");
            writer.WriteAttributeString("id", _maxDrawingId.ToString());
            writer.WriteAttributeString("name", "Picture " + _maxDrawingId);
            writer.WriteEndElement();
            writer.WriteStartElement("wp:cNvGraphicFramePr");
            writer.WriteStartElement("a:graphicFrameLocks");
            writer.WriteAttributeString("xmlns:a", "http://schemas.openxmlformats.org/drawingml/2006/main");
            // The aspect-ratio lock is written unless scaling is set to ignore the original aspect
            // ratio.
            if (fieldNameParser.HowToScaleTheImage != ImageScaling.Type.IgnoreOriginalAspectRatio)
            {
                writer.WriteAttributeString("noChangeAspect", "1");
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteStartElement("a:graphic");
            writer.WriteAttributeString("xmlns:a", "http://schemas.openxmlformats.org/drawingml/2006/main");
            writer.WriteStartElement("a:graphicData");
            writer.WriteAttributeString("uri", "http://schemas.openxmlformats.org/drawingml/2006/picture");
            writer.WriteStartElement("pic:pic");
            writer.WriteAttributeString("xmlns:pic", "http://schemas.openxmlformats.org/drawingml/2006/picture");
            writer.WriteStartElement("pic:nvPicPr");
            writer.WriteStartElement("pic:cNvPr");
            // The pic:cNvPr id is always "0". Only docPr takes the counter value.
            writer.WriteAttributeString("id", "0");
            writer.WriteAttributeString("name", "Image" + _maxDrawingId + _lastImageExtension);
            writer.WriteEndElement();
            writer.WriteStartElement("pic:cNvPicPr");
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteStartElement("pic:blipFill");
            writer.WriteStartElement("a:blip");
            writer.WriteAttributeString("r:embed", _lastImageReference);
            writer.WriteEndElement();
            writer.WriteStartElement("a:stretch");
            writer.WriteStartElement("a:fillRect");
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteStartElement("pic:spPr");
            writer.WriteStartElement("a:xfrm");
            writer.WriteStartElement("a:off");
            writer.WriteAttributeString("x", "0");
            writer.WriteAttributeString("y", "0");
            writer.WriteEndElement();
            writer.WriteStartElement("a:ext");
            writer.WriteAttributeString("cx", _lastImageWidth.ToString());
            writer.WriteAttributeString("cy", _lastImageHeight.ToString());
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteStartElement("a:prstGeom");
            writer.WriteAttributeString("prst", "rect");
            writer.WriteStartElement("a:avLst");
            writer.WriteEndElement();
            writer.WriteEndElement();
            // These six closes end pic:spPr, pic:pic, a:graphicData, a:graphic, wp:inline and
            // w:drawing, in that order.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        public override void Rewrite(XmlWriter writer)
        {
            // An external document is rewritten even when lastResultString is null, because it
            // uses only the stored relationship id.
            if (fieldNameParser.IsExternalDoc)
            {
                RewriteExternalDoc(writer);
                return;
            }
            // A non-image field with no held result writes nothing. An image field continues even
            // when lastResultString is null.
            if (!fieldNameParser.IsImage && lastResultString == null) return;

            FieldCaseType caseType = startingCaseType;
            RewriteBeforeText(writer, ref caseType);

            // An image known only from the field name increases the counter again, so each rewrite
            // gets a new docPr id while reusing the stored size and relationship id.
            if (fieldNameParser.IsImage && instructions.Image == null)
            {
                _maxDrawingId.Increment();
                WriteXmlForImage(writer);
            }
            else if (instructions.Image != null)
            {
                instructions.Image.Rewrite(writer, _maxDrawingId);
            }
            else
            {
                XmlTags.WriteText(writer, lastResultString);
            }

            RewriteAfterText(writer, ref caseType);
        }

        protected override IIrreducibleComparableText LastComparableText()
        {
            if (fieldNameParser.IsExternalDoc)
            {
                // External documents compare as a NonComparableEmbeddedDocument. It is built from
                // lastResultString on first use and cached in lastComparableText.
                return lastComparableText ?? (lastComparableText = new NonComparableEmbeddedDocument(lastResultString));
            }
            return base.LastComparableText();
        }

        /// <summary>
        /// openTags is read innermost first. It may start with one w:r or w:fldSimple, must then
        /// have w:p, and then the paragraph's container. For example, w:r, w:p, w:tc passes. w:r,
        /// w:hyperlink, w:p throws the hyperlink message, and a lone w:r throws the root-level
        /// message.
        /// </summary>
        public static void ValidateExternalDocFieldLocation(IEnumerable<string> openTags, string fieldName)
        {
            using (IEnumerator<string> openTagsEnumerator = openTags.GetEnumerator())
            {
                if (openTagsEnumerator.MoveNext())
                {
                    // After a leading w:r or w:fldSimple, the very next tag must be w:p. The
                    // helper below throws for any other tag.
                    if (openTagsEnumerator.Current == "w:r" || openTagsEnumerator.Current == "w:fldSimple")
                    {
                        if (openTagsEnumerator.MoveNext())
                        {
                            if (openTagsEnumerator.Current != "w:p")
                            {
                                ThrowOnTagOutsideExternalDocFieldInsideP(fieldName, openTagsEnumerator.Current);
                            }
                        }
                        else
                        {
                            throw new DocxException(string.Format(
                                                        "Field: {0} is at the root level of the document; fields must be in a paragraph",
                                                        fieldName));
                        }
                    }
                    else if (openTagsEnumerator.Current != "w:p")
                    {
                        ThrowOnTagOutsideExternalDocFieldInsideP(fieldName, openTagsEnumerator.Current);
                    }
                }
                else
                {
                    throw new DocxException(string.Format(
                                                "Field: {0} is at the root level of the document; fields must be in a paragraph",
                                                fieldName));
                }

                // The paragraph must sit directly in one of the listed containers. Custom XML and
                // document tags get specific messages, any other tag throws a general message, and
                // no container at all throws.
                if (openTagsEnumerator.MoveNext())
                {
                    switch (openTagsEnumerator.Current)
                    {
                        case "w:body":
                        case "w:comment":
                        case "w:docPartBody":
                        case "w:endnote":
                        case "w:footnote":
                        case "w:ftr":
                        case "w:hdr":
                        case "w:tc":
                            break;
                        case "w:customXml":
                            throw new DocxException(string.Format(
                                                        "Fields for external documents {0} are not supported; Field: {1}",
                                                        "in custom XML", fieldName));
                        case "w:sdtContent":
                            throw new DocxException(string.Format(
                                                        "Fields for external documents {0} are not supported; Field: {1}",
                                                        "in a document tag", fieldName));
                        default:
                            throw new DocxException(string.Format(
                                                        "Field: {0} is contained within invalid content or formatting",
                                                        fieldName));
                    }
                }
                else
                {
                    throw new DocxException(string.Format(
                                                "Field: {0} is in a paragraph at the root level of the document; this is an invalid document",
                                                fieldName));
                }
            }
        }

        /// <summary>
        /// Every branch throws, so callers never continue past it. The switch only chooses the
        /// message for the tag found between the field and its paragraph.
        /// </summary>
        private static void ThrowOnTagOutsideExternalDocFieldInsideP(string fieldName, string tag)
        {
            switch (tag)
            {
                case "w:bdo":
                    throw new DocxException(string.Format(
                                                "Fields for external documents {0} are not supported; Field: {1}",
                                                "in the opposite direction (e.g. right-to-left) as the containing paragraph",
                                                fieldName));
                case "w:customXml":
                    throw new DocxException(string.Format(
                                                "Fields for external documents {0} are not supported; Field: {1}",
                                                "in custom XML", fieldName));
                case "w:dir":
                    throw new DocxException(string.Format(
                                                "Fields for external documents {0} are not supported; Field: {1}",
                                                "in the opposite direction (e.g. right-to-left) as the containing paragraph",
                                                fieldName));
                case "w:fldSimple":
                    throw new DocxException(string.Format(
                                                "Fields for external documents {0} are not supported; Field: {1}",
                                                "in another field", fieldName));
                case "w:hyperlink":
                    throw new DocxException(string.Format(
                                                "Fields for external documents {0} are not supported; Field: {1}",
                                                "in a hyperlink", fieldName));
                case "w:sdtContent":
                    throw new DocxException(string.Format(
                                                "Fields for external documents {0} are not supported; Field: {1}",
                                                "in a document tag", fieldName));
                case "w:smartTag":
                    throw new DocxException(string.Format(
                                                "Fields for external documents {0} are not supported; Field: {1}",
                                                "in a smart tag", fieldName));
                case "m:r":
                    throw new DocxException(string.Format(
                                                "Fields for external documents {0} are not supported; Field: {1}",
                                                "in an equation", fieldName));
                case "w:del":
                    throw new DocxException(string.Format(
                                                "Fields for external documents {0} are not supported; Field: {1}",
                                                "in changes tracked as a deletion", fieldName));
                case "w:ins":
                    throw new DocxException(string.Format(
                                                "Fields for external documents {0} are not supported; Field: {1}",
                                                "in changes tracked as an insertion", fieldName));
                case "w:moveFrom":
                    throw new DocxException(string.Format(
                                                "Fields for external documents {0} are not supported; Field: {1}",
                                                "in changes tracked as a move source", fieldName));
                case "w:moveTo":
                    throw new DocxException(string.Format(
                                                "Fields for external documents {0} are not supported; Field: {1}",
                                                "in changes tracked as a move destination", fieldName));
                case "w:rt":
                    throw new DocxException(string.Format(
                                                "Fields for external documents {0} are not supported; Field: {1}",
                                                "in a phonetic guide", fieldName));
                case "w:rubyBase":
                    throw new DocxException(string.Format(
                                                "Fields for external documents {0} are not supported; Field: {1}",
                                                "in text that has a phonetic guide", fieldName));
                default:
                    throw new DocxException(string.Format(
                                                "Field: {0} is contained within invalid content or formatting",
                                                fieldName));
            }
        }
    }
}
