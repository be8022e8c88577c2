/*
 * Wraps one drawing element copied out of a merge field's instructions so that a picture can be
 * written in its place with a new size, relationship id and drawing id. The constructor finds the
 * attributes holding the drawing's extent, the picture's extent, the docPr id and the blip's embed
 * reference. It keeps references to them and records the starting size and a scaling mode. WriteTo
 * and Rewrite later assign new values to those attributes and then serialize the element, so every
 * call edits the same copied element.
 */
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    class InstructionDrawing
    {
        /// <summary>
        /// These point into the copied element, so assigning their Value changes what WriteTo and
        /// Rewrite serialize.
        /// </summary>
        private readonly XmlAttribute drawingHeight;
        private readonly XmlAttribute drawingId;
        private readonly XmlAttribute drawingWidth;
        private readonly XmlAttribute referenceId;
        private readonly XmlElement element;

        private readonly XmlAttribute pictureHeight;
        private readonly XmlAttribute pictureWidth;
        /// <summary>
        /// The starting size is kept apart from the attributes so that each WriteTo scales from the
        /// template's size rather than from the size an earlier call wrote.
        /// </summary>
        private readonly uint originalHeight;
        private readonly uint originalWidth;

        private readonly ImageScaling.Type scalingType;

        public InstructionDrawing(XmlProcessingReader reader)
        {

            // All attribute fields below point into this copy, not into the reader's document.
            element = reader.CopyElement().UnderlyingElement;

            try
            {
                // A drawing is either inline or anchored. If neither child exists, shape is null
                // and the next line's NullReferenceException is reported as a DocxException by the
                // catch below.
                XmlElement shape = element["wp:inline"] ?? element["wp:anchor"];
                XmlElement size = shape["wp:extent"];
                drawingHeight = size.Attributes["cy"];
                drawingWidth = size.Attributes["cx"];

                drawingId = shape["wp:docPr"].Attributes["id"];

                XmlElement picture = shape["a:graphic"]["a:graphicData"]["pic:pic"];
                referenceId = picture["pic:blipFill"]["a:blip"].Attributes["r:embed"];

                size = picture["pic:spPr"]["a:xfrm"]["a:ext"];
                pictureHeight = size.Attributes["cy"];
                pictureWidth = size.Attributes["cx"];

                // When the optional elements or attributes are absent, the defaults are no aspect
                // lock and relative resize on, which gives IgnoreOriginalAspectRatio.
                bool lockAspectRatio = false;
                XmlElement child;
                XmlAttribute attribute;
                if ((child = shape["wp:cNvGraphicFramePr"]) != null) {
                    if ((child = child["a:graphicFrameLocks"]) != null) {
                        if ((attribute = child.Attributes["noChangeAspect"]) != null) {
                            // XmlConvert accepts true, false, 1 and 0; other text throws
                            // FormatException, which the catch below does not handle.
                            lockAspectRatio = System.Xml.XmlConvert.ToBoolean(attribute.Value);
                        }
                    }
                }

                bool bitmapResolution = true;
                if ((child = picture["pic:nvPicPr"]) != null) {
                    if ((child = child["pic:cNvPicPr"]) != null) {
                        if ((attribute = child.Attributes["preferRelativeResize"]) != null) {
                            bitmapResolution = System.Xml.XmlConvert.ToBoolean(attribute.Value);
                        }
                    }
                }

                // The two flags choose the scaling: both true gives Resize, only relative resize
                // gives IgnoreOriginalAspectRatio, only the lock gives ShrinkOnly, and neither
                // gives DontScale. A locked aspect ratio always picks a mode that keeps it.
                scalingType = bitmapResolution ?
                                  (lockAspectRatio ? ImageScaling.Type.Resize : ImageScaling.Type.IgnoreOriginalAspectRatio)
                                  : (lockAspectRatio ? ImageScaling.Type.ShrinkOnly : ImageScaling.Type.DontScale);

                // No values set for things
                if (!uint.TryParse(drawingHeight.Value, out originalHeight)
                    && !uint.TryParse(pictureHeight.Value, out originalHeight))
                {
                    throw new DocxException("Invalid drawing object in merge field");
                }
                // As with height, the picture's a:ext width is used only when the drawing's
                // wp:extent width does not parse as an unsigned integer, so cx="" with an a:ext cx
                // of 914400 gives 914400.
                if (!uint.TryParse(drawingWidth.Value, out originalWidth)
                    && !uint.TryParse(pictureWidth.Value, out originalWidth))
                {
                    throw new DocxException("Invalid drawing object in merge field");
                }
            }
            catch (System.NullReferenceException)
            {
                // Any missing element or attribute on the required path shows up here and is
                // reported as the same DocxException as an unparsable size.
                throw new DocxException("Invalid drawing object in merge field");
            }
        }

        public void WriteTo(XmlWriter writer, ImageProperties properties, string newReferenceId, MaxDrawingId maxDrawingId)
        {
            // Starting from the stored template size means repeated calls never compound earlier
            // scaling.
            uint newWidth = originalWidth;
            uint newHeight = originalHeight;

            // Handle all the weird scaling constraints of Word
            ImageScaling.ScaleImage(properties, ref newWidth, ref newHeight, scalingType);

            // The frame extent and the picture extent get the same scaled size, so they stay in
            // step.
            drawingHeight.Value = pictureHeight.Value = newHeight.ToString();
            drawingWidth.Value = pictureWidth.Value = newWidth.ToString();
            referenceId.Value = newReferenceId;
            drawingId.Value = maxDrawingId.Increment().ToString();

            element.WriteTo(writer);
        }

        public void Rewrite(XmlWriter writer, MaxDrawingId maxDrawingId)
        {
            // Only the id changes; size and embed reference stay as the element currently holds
            // them, including values written by an earlier WriteTo.
            drawingId.Value = maxDrawingId.Increment().ToString();

            element.WriteTo(writer);
        }
    }
}
