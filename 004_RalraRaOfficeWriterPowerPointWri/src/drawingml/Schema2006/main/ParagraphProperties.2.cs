/*
 * Reads a DrawingML paragraph-properties element from an XmlReader into fields, writes it back out
 * as XML text, and copies itself. The reading constructor first takes up to eleven optional
 * attributes. Each is parsed only when it is present and non-empty, and a matching has-flag
 * records that it was seen. The constructor then walks the child elements and builds one object
 * for each known child name. Bullet color, size, font and type each form a choice group, and the
 * last child read in a group sets that group's mode field, which later decides which member
 * WriteChildren emits; Duplicate carries flags, values, modes and cloned children into a fresh
 * instance.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
    using System;
    using System.IO;
    using System.Xml;

    internal partial class ParagraphProperties : ElementBase {
        /// <summary>
        /// Duplicate uses this empty constructor as the blank target it then fills field by field.
        /// </summary>
        public ParagraphProperties() {
        }

        /// <summary>
        /// GetAttribute reads from the current node, so the reader is expected to sit on the
        /// element itself. Every attribute below follows one pattern: GetAttribute returns null
        /// when the attribute is absent, and an empty value is ignored as well. Otherwise the value
        /// is converted and its has-flag set, and that flag is what later makes WriteAttributes and
        /// Duplicate pick it up.
        /// </summary>
        public ParagraphProperties(XmlReader reader) : base(reader) {
            string value = reader.GetAttribute("marL", "");
            if (value != null) {
                if (value.Length > 0) {
                    // Convert.ToInt32 with the invariant culture throws FormatException for text
                    // such as "1.5" and OverflowException beyond the Int32 range, so such a marL
                    // ends construction with an exception; "457200" gives 457200.
                    marginLeft = Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
                    hasMarginLeft = true;
                }
            }
            value = reader.GetAttribute("marR", "");
            if (value != null) {
                if (value.Length > 0) {
                    marginRight = Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
                    hasMarginRight = true;
                }
            }
            value = reader.GetAttribute("lvl", "");
            if (value != null) {
                if (value.Length > 0) {
                    // The level is stored exactly as converted, with no range check here, so "12"
                    // becomes 12 and "-1" becomes -1.
                    level = Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
                    hasLevel = true;
                }
            }
            value = reader.GetAttribute("indent", "");
            if (value != null) {
                if (value.Length > 0) {
                    indent = Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
                    hasIndent = true;
                }
            }
            value = reader.GetAttribute("algn", "");
            if (value != null) {
                if (value.Length > 0) {
                    // Unlike the numeric attributes, the alignment text is turned into a typed
                    // value by AlignmentParser, and that typed value is what WriteAttributes later
                    // passes to WriteValue.
                    alignment = AlignmentParser.Parse(value);
                    hasAlignment = true;
                }
            }
            value = reader.GetAttribute("defTabSz", "");
            if (value != null) {
                if (value.Length > 0) {
                    // Convert.ToString on a string with a format provider returns that same text,
                    // so defTabSz is stored as its original string rather than converted to a
                    // number like marL or indent.
                    defaultTabSize = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                    hasDefaultTabSize = true;
                }
            }
            value = reader.GetAttribute("rtl", "");
            if (value != null) {
                if (value.Length > 0) {
                    // The four on/off attributes (rtl, eaLnBrk, latinLnBrk, hangingPunct) all go
                    // through OnOffConverter.Parse, so they share whatever text forms it accepts.
                    rightToLeft = OnOffConverter.Parse(value);
                    hasRightToLeft = true;
                }
            }
            value = reader.GetAttribute("eaLnBrk", "");
            if (value != null) {
                if (value.Length > 0) {
                    eastAsianLineBreak = OnOffConverter.Parse(value);
                    hasEastAsianLineBreak = true;
                }
            }
            value = reader.GetAttribute("fontAlgn", "");
            if (value != null) {
                if (value.Length > 0) {
                    fontAlignment = FontAlignmentParser.Parse(value);
                    hasFontAlignment = true;
                }
            }
            value = reader.GetAttribute("latinLnBrk", "");
            if (value != null) {
                if (value.Length > 0) {
                    latinLineBreak = OnOffConverter.Parse(value);
                    hasLatinLineBreak = true;
                }
            }
            value = reader.GetAttribute("hangingPunct", "");
            if (value != null) {
                if (value.Length > 0) {
                    hangingPunctuation = OnOffConverter.Parse(value);
                    hasHangingPunctuation = true;
                }
            }
            // Records whether the previous pass called reader.Skip. Skip already leaves the reader
            // on the node after the skipped element, so reading again would step over that node,
            // possibly a sibling that should have been parsed.
            bool skipped = false;
            // On the first pass, Read moves off the element's start tag to its first content node.
            // When the reader is a subtree reader, like those this constructor hands to its
            // children, EOF marks the end of the element.
            while (!reader.EOF) {
                if (!skipped) {
                    reader.Read();
                }
                skipped = false;
                // Text, whitespace, comments and end tags fall through here. Only element nodes
                // reach ProcessElement and the name checks below.
                if (reader.NodeType != XmlNodeType.Element) {
                    continue;
                }
                // The base class's ProcessElement sees each element first. A true result means the
                // whole element is passed over with reader.Skip, and none of the name checks run
                // for it.
                skipped = this.ProcessElement(reader);
                if (skipped) {
                    reader.Skip();
                } else if (reader.LocalName == "lnSpc") {
                    // ReadSubtree returns a reader in its initial state scoped to the current
                    // element, so child.Read is needed to put it on the element before the child
                    // constructor reads attributes. Every branch below repeats this pattern, and a
                    // repeated child name replaces the earlier object.
                    XmlReader child = reader.ReadSubtree();
                    child.Read();
                    lineSpacing = new SpacingElement(child);
                } else if (reader.LocalName == "spcBef") {
                    XmlReader child = reader.ReadSubtree();
                    child.Read();
                    spaceBefore = new SpacingElement(child);
                } else if (reader.LocalName == "spcAft") {
                    XmlReader child = reader.ReadSubtree();
                    child.Read();
                    spaceAfter = new SpacingElement(child);
                } else if (reader.LocalName == "buClrTx") {
                    XmlReader child = reader.ReadSubtree();
                    child.Read();
                    bulletColorText = new BulletColorTextElement(child);
                    // Setting the mode makes WriteChildren emit buClrTx instead of buClr. If both
                    // appear, the later one sets the mode, while both objects stay stored.
                    bulletColorMode = BulletColorMode.Text2;
                } else if (reader.LocalName == "buClr") {
                    XmlReader child = reader.ReadSubtree();
                    child.Read();
                    bulletColor = new BulletColorElement(child);
                    bulletColorMode = BulletColorMode.Color;
                } else if (reader.LocalName == "buSzTx") {
                    XmlReader child = reader.ReadSubtree();
                    child.Read();
                    bulletSizeText = new BulletSizeTextElement(child);
                    // The three size children share bulletSizeMode. With buSzPct followed by
                    // buSzPts, for example, the mode ends as Points and only buSzPts is written,
                    // though bulletSizePercent is kept.
                    bulletSizeMode = BulletSizeMode.Text2;
                } else if (reader.LocalName == "buSzPct") {
                    XmlReader child = reader.ReadSubtree();
                    child.Read();
                    bulletSizePercent = new BulletSizePercentElement(child);
                    bulletSizeMode = BulletSizeMode.Percent;
                } else if (reader.LocalName == "buSzPts") {
                    XmlReader child = reader.ReadSubtree();
                    child.Read();
                    bulletSizePoints = new BulletSizePointsElement(child);
                    bulletSizeMode = BulletSizeMode.Points;
                } else if (reader.LocalName == "buFontTx") {
                    XmlReader child = reader.ReadSubtree();
                    child.Read();
                    bulletFontText = new PlainElement(child);
                    // buFontTx is kept as a PlainElement, whereas buFont below is parsed as a
                    // TextFont. Either one switches bulletFontMode.
                    bulletFontMode = BulletFontMode.Text2;
                } else if (reader.LocalName == "buFont") {
                    XmlReader child = reader.ReadSubtree();
                    child.Read();
                    bulletFont = new TextFont(child);
                    bulletFontMode = BulletFontMode.Font;
                } else if (reader.LocalName == "buNone") {
                    XmlReader child = reader.ReadSubtree();
                    child.Read();
                    bulletNone = new BulletNoneElement(child);
                    // The four bullet-type children share bulletTypeMode. For example, buChar then
                    // buNone leaves bulletChar filled but the mode None, so only buNone is written
                    // and copied as the selected member.
                    bulletTypeMode = BulletTypeMode.None;
                } else if (reader.LocalName == "buAutoNum") {
                    XmlReader child = reader.ReadSubtree();
                    child.Read();
                    bulletAutoNumber = new BulletAutoNumberElement(child);
                    bulletTypeMode = BulletTypeMode.AutoNumber;
                } else if (reader.LocalName == "buChar") {
                    XmlReader child = reader.ReadSubtree();
                    child.Read();
                    bulletChar = new CharElement(child);
                    bulletTypeMode = BulletTypeMode.Char;
                } else if (reader.LocalName == "buBlip") {
                    XmlReader child = reader.ReadSubtree();
                    child.Read();
                    bulletBlip = new BulletBlipElement(child);
                    bulletTypeMode = BulletTypeMode.Blip;
                } else if (reader.LocalName == "tabLst") {
                    XmlReader child = reader.ReadSubtree();
                    child.Read();
                    // tabLst, defRPr and extLst are not part of any choice group, so they only
                    // fill their field and are always offered to their writers.
                    tabStops = new TabStopListElement(child);
                } else if (reader.LocalName == "defRPr") {
                    XmlReader child = reader.ReadSubtree();
                    child.Read();
                    defaultRunProperties = new TextCharacterProperties(child);
                } else if (reader.LocalName == "extLst") {
                    XmlReader child = reader.ReadSubtree();
                    child.Read();
                    extensionList = new ExtensionList2(child);
                }
            }
        }

        /// <summary>
        /// Only the eleven attribute flags are cleared. Stored values, child objects and mode
        /// fields stay as they are, so after a reset WriteAttributes writes nothing while
        /// WriteChildren still writes the children.
        /// </summary>
        protected override void ResetState() {
            hasMarginLeft = false;
            hasMarginRight = false;
            hasLevel = false;
            hasIndent = false;
            hasAlignment = false;
            hasDefaultTabSize = false;
            hasRightToLeft = false;
            hasEastAsianLineBreak = false;
            hasFontAlignment = false;
            hasLatinLineBreak = false;
            hasHangingPunctuation = false;
        }

        /// <summary>
        /// This and ClearState do nothing for this type; ResetState is the only one of the three
        /// state overrides here that touches fields.
        /// </summary>
        protected override void InitializeState() {
        }

        protected override void ClearState() {
        }

        /// <summary>
        /// Both WriteElement overloads fix the namespace to the DrawingML main namespace and hand
        /// everything else to the base overload that takes one, so callers only choose the element
        /// name.
        /// </summary>
        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespace) {
            this.WriteElement(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespace);
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context) {
            this.WriteElement(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        /// <summary>
        /// Attributes are written in a fixed order regardless of their order in the input. Each is
        /// a leading space plus name="value", and each appears only when its has-flag is set, so an
        /// attribute given in the input is written again even if its value equals a default.
        /// </summary>
        public override void WriteAttributes(TextWriter writer) {
            if (hasMarginLeft) {
                writer.Write(" marL=\"");
                WriteValue(writer, marginLeft);
                writer.Write("\"");
            }
            if (hasMarginRight) {
                writer.Write(" marR=\"");
                WriteValue(writer, marginRight);
                writer.Write("\"");
            }
            if (hasLevel) {
                writer.Write(" lvl=\"");
                WriteValue(writer, level);
                writer.Write("\"");
            }
            if (hasIndent) {
                writer.Write(" indent=\"");
                WriteValue(writer, indent);
                writer.Write("\"");
            }
            if (hasAlignment) {
                writer.Write(" algn=\"");
                WriteValue(writer, alignment);
                writer.Write("\"");
            }
            if (hasDefaultTabSize) {
                writer.Write(" defTabSz=\"");
                // defTabSz is passed to WriteValue as the string kept by the constructor, not as a
                // number.
                WriteValue(writer, defaultTabSize);
                writer.Write("\"");
            }
            if (hasRightToLeft) {
                writer.Write(" rtl=\"");
                WriteValue(writer, rightToLeft);
                writer.Write("\"");
            }
            if (hasEastAsianLineBreak) {
                writer.Write(" eaLnBrk=\"");
                WriteValue(writer, eastAsianLineBreak);
                writer.Write("\"");
            }
            if (hasFontAlignment) {
                writer.Write(" fontAlgn=\"");
                WriteValue(writer, fontAlignment);
                writer.Write("\"");
            }
            if (hasLatinLineBreak) {
                writer.Write(" latinLnBrk=\"");
                WriteValue(writer, latinLineBreak);
                writer.Write("\"");
            }
            if (hasHangingPunctuation) {
                writer.Write(" hangingPunct=\"");
                WriteValue(writer, hangingPunctuation);
                writer.Write("\"");
            }
        }

        /// <summary>
        /// Children go out in a fixed order: spacing, bullet color, bullet size, bullet font,
        /// bullet type, tab list, defRPr, extLst, matching the sequence the DrawingML schema gives
        /// these children. Every choice member has its own writer, and each one checks its group's
        /// mode, so at most one member per group is emitted.
        /// </summary>
        public override void WriteChildren(TextWriter writer, WriteContext context) {
            this.WriteLineSpacing(writer, context);
            this.WriteSpaceBefore(writer, context);
            this.WriteSpaceAfter(writer, context);
            this.WriteBulletColorText(writer, context);
            this.WriteBulletColor(writer, context);
            this.WriteBulletSizeText(writer, context);
            this.WriteBulletSizePercent(writer, context);
            this.WriteBulletSizePoints(writer, context);
            this.WriteBulletFontText(writer, context);
            this.WriteBulletFont(writer, context);
            this.WriteBulletNone(writer, context);
            this.WriteBulletAutoNumber(writer, context);
            this.WriteBulletChar(writer, context);
            this.WriteBulletBlip(writer, context);
            this.WriteTabStops(writer, context);
            this.WriteDefaultRunProperties(writer, context);
            this.WriteExtensionList(writer, context);
        }

        public void WriteLineSpacing(TextWriter writer, WriteContext context) {
            // The newline is written even when lineSpacing is null. An instance with no children
            // therefore still produces six newlines, one each from the lnSpc, spcBef, spcAft,
            // tabLst, defRPr and extLst writers.
            writer.Write("\n");
            if (lineSpacing != null) {
                lineSpacing.Write(writer, "lnSpc", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteSpaceBefore(TextWriter writer, WriteContext context) {
            writer.Write("\n");
            if (spaceBefore != null) {
                spaceBefore.Write(writer, "spcBef", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteSpaceAfter(TextWriter writer, WriteContext context) {
            writer.Write("\n");
            if (spaceAfter != null) {
                spaceAfter.Write(writer, "spcAft", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteBulletColorText(TextWriter writer, WriteContext context) {
            // Here the newline depends on the mode, unlike the unconditional newline of the
            // spacing writers. If the mode selects buClrTx but the object is null, only the
            // newline is written.
            if (bulletColorMode == BulletColorMode.Text2) {
                writer.Write("\n");
                if (bulletColorText != null) {
                    bulletColorText.Write(writer, "buClrTx", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }

        public void WriteBulletColor(TextWriter writer, WriteContext context) {
            if (bulletColorMode == BulletColorMode.Color) {
                writer.Write("\n");
                if (bulletColor != null) {
                    bulletColor.Write(writer, "buClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }

        /// <summary>
        /// The three size writers test the same mode field, so of buSzTx, buSzPct and buSzPts only
        /// the one matching bulletSizeMode can appear.
        /// </summary>
        public void WriteBulletSizeText(TextWriter writer, WriteContext context) {
            if (bulletSizeMode == BulletSizeMode.Text2) {
                writer.Write("\n");
                if (bulletSizeText != null) {
                    bulletSizeText.Write(writer, "buSzTx", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }

        public void WriteBulletSizePercent(TextWriter writer, WriteContext context) {
            if (bulletSizeMode == BulletSizeMode.Percent) {
                writer.Write("\n");
                if (bulletSizePercent != null) {
                    bulletSizePercent.Write(writer, "buSzPct", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }

        public void WriteBulletSizePoints(TextWriter writer, WriteContext context) {
            if (bulletSizeMode == BulletSizeMode.Points) {
                writer.Write("\n");
                if (bulletSizePoints != null) {
                    bulletSizePoints.Write(writer, "buSzPts", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }

        public void WriteBulletFontText(TextWriter writer, WriteContext context) {
            if (bulletFontMode == BulletFontMode.Text2) {
                writer.Write("\n");
                if (bulletFontText != null) {
                    bulletFontText.Write(writer, "buFontTx", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }

        /// <summary>
        /// Paired with WriteBulletFontText through bulletFontMode, so buFont and buFontTx are never
        /// both written.
        /// </summary>
        public void WriteBulletFont(TextWriter writer, WriteContext context) {
            if (bulletFontMode == BulletFontMode.Font) {
                writer.Write("\n");
                if (bulletFont != null) {
                    bulletFont.Write(writer, "buFont", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }

        /// <summary>
        /// The four bullet-type writers test one shared mode field, so at most one of buNone,
        /// buAutoNum, buChar and buBlip is written. With the mode at any other value, none of them
        /// is.
        /// </summary>
        public void WriteBulletNone(TextWriter writer, WriteContext context) {
            if (bulletTypeMode == BulletTypeMode.None) {
                writer.Write("\n");
                if (bulletNone != null) {
                    bulletNone.Write(writer, "buNone", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }

        public void WriteBulletAutoNumber(TextWriter writer, WriteContext context) {
            if (bulletTypeMode == BulletTypeMode.AutoNumber) {
                writer.Write("\n");
                if (bulletAutoNumber != null) {
                    bulletAutoNumber.Write(writer, "buAutoNum", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }

        public void WriteBulletChar(TextWriter writer, WriteContext context) {
            if (bulletTypeMode == BulletTypeMode.Char) {
                writer.Write("\n");
                if (bulletChar != null) {
                    bulletChar.Write(writer, "buChar", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }

        public void WriteBulletBlip(TextWriter writer, WriteContext context) {
            if (bulletTypeMode == BulletTypeMode.Blip) {
                writer.Write("\n");
                if (bulletBlip != null) {
                    bulletBlip.Write(writer, "buBlip", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }

        /// <summary>
        /// As with the spacing writers, the newline is unconditional and only the element depends
        /// on tabStops being non-null.
        /// </summary>
        public void WriteTabStops(TextWriter writer, WriteContext context) {
            writer.Write("\n");
            if (tabStops != null) {
                tabStops.Write(writer, "tabLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteDefaultRunProperties(TextWriter writer, WriteContext context) {
            writer.Write("\n");
            if (defaultRunProperties != null) {
                defaultRunProperties.Write(writer, "defRPr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteExtensionList(TextWriter writer, WriteContext context) {
            writer.Write("\n");
            if (extensionList != null) {
                extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// Value fields are copied only when their has-flag is set; otherwise the copy keeps the
        /// fresh instance's own value. Since ResetState leaves old values in place, a value whose
        /// flag was cleared is not carried over.
        /// </summary>
        public ParagraphProperties Duplicate() {
            var copy = new ParagraphProperties();
            if (this.hasMarginLeft) {
                copy.hasMarginLeft = true;
                copy.marginLeft = this.marginLeft;
            }
            if (this.hasMarginRight) {
                copy.hasMarginRight = true;
                copy.marginRight = this.marginRight;
            }
            if (this.hasLevel) {
                copy.hasLevel = true;
                copy.level = this.level;
            }
            if (this.hasIndent) {
                copy.hasIndent = true;
                copy.indent = this.indent;
            }
            if (this.hasAlignment) {
                copy.hasAlignment = true;
                copy.alignment = this.alignment;
            }
            if (this.hasDefaultTabSize) {
                copy.hasDefaultTabSize = true;
                copy.defaultTabSize = this.defaultTabSize;
            }
            if (this.hasRightToLeft) {
                copy.hasRightToLeft = true;
                copy.rightToLeft = this.rightToLeft;
            }
            if (this.hasEastAsianLineBreak) {
                copy.hasEastAsianLineBreak = true;
                copy.eastAsianLineBreak = this.eastAsianLineBreak;
            }
            if (this.hasFontAlignment) {
                copy.hasFontAlignment = true;
                copy.fontAlignment = this.fontAlignment;
            }
            if (this.hasLatinLineBreak) {
                copy.hasLatinLineBreak = true;
                copy.latinLineBreak = this.latinLineBreak;
            }
            if (this.hasHangingPunctuation) {
                copy.hasHangingPunctuation = true;
                copy.hangingPunctuation = this.hangingPunctuation;
            }
            // Each child is copied through its own clone method, and null stays null. Unselected
            // choice members are copied too, so the copy holds the same objects the source does.
            copy.lineSpacing = this.lineSpacing == null ? null : this.lineSpacing.CloneSpacing();
            copy.spaceBefore = this.spaceBefore == null ? null : this.spaceBefore.CloneSpacing();
            copy.spaceAfter = this.spaceAfter == null ? null : this.spaceAfter.CloneSpacing();
            copy.bulletColorText = this.bulletColorText == null ? null : this.bulletColorText.CloneBulletColorText();
            copy.bulletColor = this.bulletColor == null ? null : this.bulletColor.CloneBulletColor();
            copy.bulletSizeText = this.bulletSizeText == null ? null : this.bulletSizeText.CloneBulletSizeText();
            copy.bulletSizePercent = this.bulletSizePercent == null ? null : this.bulletSizePercent.CloneBulletSizePercent();
            copy.bulletSizePoints = this.bulletSizePoints == null ? null : this.bulletSizePoints.CloneBulletSizePoints();
            copy.bulletFontText = this.bulletFontText == null ? null : this.bulletFontText.NewInstance();
            copy.bulletFont = this.bulletFont == null ? null : this.bulletFont.CreateCopy();
            copy.bulletNone = this.bulletNone == null ? null : this.bulletNone.CloneBulletNone();
            copy.bulletAutoNumber = this.bulletAutoNumber == null ? null : this.bulletAutoNumber.CloneBulletAutoNumber();
            copy.bulletChar = this.bulletChar == null ? null : this.bulletChar.CloneCharElement();
            copy.bulletBlip = this.bulletBlip == null ? null : this.bulletBlip.CloneBulletBlip();
            copy.tabStops = this.tabStops == null ? null : this.tabStops.CloneTabStopList();
            copy.defaultRunProperties = this.defaultRunProperties == null ? null : this.defaultRunProperties.DeepCopy();
            copy.extensionList = this.extensionList == null ? null : this.extensionList.CloneExtensionList();
            // The modes are copied as they are, so the copy writes the same choice member of each
            // group as the source. For example, a source with bulletTypeMode Char writes buChar
            // from its copy as well.
            copy.bulletColorMode = this.bulletColorMode;
            copy.bulletSizeMode = this.bulletSizeMode;
            copy.bulletFontMode = this.bulletFontMode;
            copy.bulletTypeMode = this.bulletTypeMode;
            return copy;
        }

        /// <summary>
        /// Gives callers that hold an ElementBase the same copy Duplicate produces, typed as the
        /// base class.
        /// </summary>
        public override ElementBase CloneElement() {
            return Duplicate();
        }
    }
}
