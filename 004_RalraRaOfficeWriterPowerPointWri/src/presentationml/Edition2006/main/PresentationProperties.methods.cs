/*
 * Supplies the defaults, read-only accessors and serialization for the presentation properties
 * element. ResetState assigns the default of each scalar attribute except conformance, and
 * WriteAttributes compares against those same defaults. An attribute is written when its value
 * differs from the default or when its Set flag was raised by the parser. WriteChildren then emits
 * the fifteen child slots in a fixed order. Each slot has its own writer method, which adds a
 * newline and writes the child under its element name only when the field is not null. Both
 * WriteElement overloads pass the presentationml main namespace to WriteElementCore.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
    using System.IO;

    internal partial class PresentationProperties : ElementBase
    {
        /// <summary>
        /// These defaults must stay equal to the literals WriteAttributes compares with; otherwise
        /// a field left at its default would be written as an attribute. Apart from conformanceSet,
        /// the Set flags are not cleared here.
        /// </summary>
        protected override void ResetState()
        {
            // bookmarkIdSeed and firstSlideNum both default to 1. The literals are converted with
            // the invariant culture, the same way WriteAttributes converts its comparison values.
            this.bookmarkIdSeed = System.Convert.ToUInt32("1", System.Globalization.CultureInfo.InvariantCulture);
            this.firstSlideNum = System.Convert.ToInt32("1", System.Globalization.CultureInfo.InvariantCulture);
            // serverZoom is kept as text, so its default is the string "50%" rather than a number.
            this.serverZoom = System.Convert.ToString("50%", System.Globalization.CultureInfo.InvariantCulture);
            // showSpecialPlsOnTitleSld, strictFirstAndLastChars and autoCompressPictures default
            // to true; the other five Boolean attributes default to false.
            this.showSpecialPlsOnTitleSld = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true");
            this.rtl = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
            this.removePersonalInfoOnSave = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
            this.compatMode = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
            this.strictFirstAndLastChars = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true");
            this.embedTrueTypeFonts = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
            this.saveSubsetFonts = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
            this.autoCompressPictures = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true");
            // conformance has no default value; clearing its flag is what keeps the attribute out
            // of the output.
            this.conformanceSet = false;
        }

        /// <summary>
        /// Creates an empty notesSize. Since WriteNotesSize writes any non-null notesSize, a
        /// notesSz element appears in the output even when the input had none, once this has run.
        /// </summary>
        protected override void InitializeState()
        {
            this.notesSize = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Extents();
        }

        protected override void ClearState()
        {
        }

        /// <summary>
        /// Returns the stored field itself, so it is null when no sldSz child was read, and changes
        /// made through it affect this object's output.
        /// </summary>
        public Extent SlideSize
        {
            get
            {
                return this.slideSize;
            }
        }

        /// <summary>
        /// Returns the stored sldIdLst child in the same way; it is null when that child was not
        /// read.
        /// </summary>
        public SlideIdList SlideIds
        {
            get
            {
                return this.slideIdList;
            }
        }

        /// <summary>
        /// Pairs the caller's local name with the presentationml main namespace and forwards
        /// declareNamespaces unchanged.
        /// </summary>
        public override void WriteElement(TextWriter writer, string localName, WriteContext extraNamespaceMapping, bool declareNamespaces)
        {
            this.WriteElementCore(writer, localName, "http://schemas.openxmlformats.org/presentationml/2006/main", extraNamespaceMapping, declareNamespaces);
        } // Method WriteElement

        /// <summary>
        /// Overload without declareNamespaces; it forwards to the WriteElementCore overload that
        /// lacks that argument.
        /// </summary>
        public override void WriteElement(TextWriter writer, string localName, WriteContext extraNamespaceMapping)
        {
            this.WriteElementCore(writer, localName, "http://schemas.openxmlformats.org/presentationml/2006/main", extraNamespaceMapping);
        } // Method WriteNamedElement

        /// <summary>
        /// Example: firstSlideNum 1 with firstSlideNumSet false is omitted. Reading
        /// firstSlideNum="1" from input sets the flag, so it is written back as 1. A value of 5 is
        /// written in both cases.
        /// </summary>
        public override void WriteAttributes(TextWriter writer)
        {
            // serverZoom is compared as text, so "50 %" counts as different from "50%" and is
            // written.
            if (serverZoom != System.Convert.ToString("50%", System.Globalization.CultureInfo.InvariantCulture) || serverZoomSet)
            {
                writer.Write(" serverZoom=\"");
                WriteValue(writer, serverZoom);
                writer.Write("\"");
            }
            if (firstSlideNum != System.Convert.ToInt32("1", System.Globalization.CultureInfo.InvariantCulture) || firstSlideNumSet)
            {
                writer.Write(" firstSlideNum=\"");
                WriteValue(writer, firstSlideNum);
                writer.Write("\"");
            }
            // Boolean comparisons go through BooleanConverter.NotEqual and IsTrue rather than !=.
            // The default is parsed from the same literal ResetState uses.
            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(showSpecialPlsOnTitleSld, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true"))) || showSpecialPlsOnTitleSldSet)
            {
                writer.Write(" showSpecialPlsOnTitleSld=\"");
                WriteValue(writer, showSpecialPlsOnTitleSld);
                writer.Write("\"");
            }
            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(rtl, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || rtlSet)
            {
                writer.Write(" rtl=\"");
                WriteValue(writer, rtl);
                writer.Write("\"");
            }
            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(removePersonalInfoOnSave, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || removePersonalInfoOnSaveSet)
            {
                writer.Write(" removePersonalInfoOnSave=\"");
                WriteValue(writer, removePersonalInfoOnSave);
                writer.Write("\"");
            }
            // compatMode's flag is hasCompatMode, the name the parser and CreateClone also use.
            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(compatMode, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || this.hasCompatMode)
            {
                writer.Write(" compatMode=\"");
                WriteValue(writer, compatMode);
                writer.Write("\"");
            }
            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(strictFirstAndLastChars, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true"))) || strictFirstAndLastCharsSet)
            {
                writer.Write(" strictFirstAndLastChars=\"");
                WriteValue(writer, strictFirstAndLastChars);
                writer.Write("\"");
            }
            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(embedTrueTypeFonts, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || embedTrueTypeFontsSet)
            {
                writer.Write(" embedTrueTypeFonts=\"");
                WriteValue(writer, embedTrueTypeFonts);
                writer.Write("\"");
            }
            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(saveSubsetFonts, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || saveSubsetFontsSet)
            {
                writer.Write(" saveSubsetFonts=\"");
                WriteValue(writer, saveSubsetFonts);
                writer.Write("\"");
            }
            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(autoCompressPictures, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true"))) || autoCompressPicturesSet)
            {
                writer.Write(" autoCompressPictures=\"");
                WriteValue(writer, autoCompressPictures);
                writer.Write("\"");
            }
            // bookmarkIdSeed is compared as an unsigned value against 1, so 0 differs and is
            // written even without the flag.
            if (bookmarkIdSeed != System.Convert.ToUInt32("1", System.Globalization.CultureInfo.InvariantCulture) || bookmarkIdSeedSet)
            {
                writer.Write(" bookmarkIdSeed=\"");
                WriteValue(writer, bookmarkIdSeed);
                writer.Write("\"");
            }
            // conformance has no default to compare with, so only its flag decides whether it is
            // written.
            if (conformanceSet)
            {
                writer.Write(" conformance=\"");
                WriteValue(writer, conformance);
                writer.Write("\"");
            }
        } // Method WriteAttributes

        /// <summary>
        /// Children are written in the same order the parsing constructor lists them, whatever
        /// order they had in the input. Reordering these calls changes the element order in the
        /// output.
        /// </summary>
        public override void WriteChildren(TextWriter writer, WriteContext extraNamespaceMapping)
        {
            this.WriteSlideMasterIdList(writer, extraNamespaceMapping);
            this.WriteNotesMasterIdList(writer, extraNamespaceMapping);
            this.WriteHandoutMasterIdList(writer, extraNamespaceMapping);
            this.WriteSlideIdList(writer, extraNamespaceMapping);
            this.WriteSlideSize(writer, extraNamespaceMapping);
            this.WriteNotesSize(writer, extraNamespaceMapping);
            this.WriteSmartTags(writer, extraNamespaceMapping);
            this.WriteEmbeddedFontList(writer, extraNamespaceMapping);
            this.WriteCustomShowList(writer, extraNamespaceMapping);
            this.WritePhotoAlbum(writer, extraNamespaceMapping);
            this.WriteCustomDataList(writer, extraNamespaceMapping);
            this.WriteKinsoku(writer, extraNamespaceMapping);
            this.WriteDefaultTextStyle(writer, extraNamespaceMapping);
            this.WriteModifyVerifier(writer, extraNamespaceMapping);
            this.WriteExtensionList(writer, extraNamespaceMapping);
        } // Method WriteChildElements
        #region Child Element Writers
        public void WriteSlideMasterIdList(TextWriter writer, WriteContext extraNamespaceMapping)
        {
            // The newline is written even when the child is null, so every one of the fifteen
            // slots adds a line break to the output.
            writer.Write("\n");
            if (this.slideMasterIdList != null) {
                // The child writes itself under the given local name in the presentationml main
                // namespace, passing on the caller's namespace mapping.
                this.slideMasterIdList.Write(writer, "sldMasterIdLst", "http://schemas.openxmlformats.org/presentationml/2006/main", extraNamespaceMapping);
            }; // End if
        }

        public void WriteNotesMasterIdList(TextWriter writer, WriteContext extraNamespaceMapping)
        {
            writer.Write("\n");
            if (this.notesMasterIdList != null) {
                this.notesMasterIdList.Write(writer, "notesMasterIdLst", "http://schemas.openxmlformats.org/presentationml/2006/main", extraNamespaceMapping);
            }; // End if
        }

        public void WriteHandoutMasterIdList(TextWriter writer, WriteContext extraNamespaceMapping)
        {
            writer.Write("\n");
            if (this.handoutMasterIdList != null) {
                this.handoutMasterIdList.Write(writer, "handoutMasterIdLst", "http://schemas.openxmlformats.org/presentationml/2006/main", extraNamespaceMapping);
            }; // End if
        }

        public void WriteSlideIdList(TextWriter writer, WriteContext extraNamespaceMapping)
        {
            writer.Write("\n");
            if (this.slideIdList != null) {
                this.slideIdList.Write(writer, "sldIdLst", "http://schemas.openxmlformats.org/presentationml/2006/main", extraNamespaceMapping);
            }; // End if
        }

        public void WriteSlideSize(TextWriter writer, WriteContext extraNamespaceMapping)
        {
            writer.Write("\n");
            if (this.slideSize != null) {
                // The same field returned by SlideSize is written here under the name sldSz.
                this.slideSize.Write(writer, "sldSz", "http://schemas.openxmlformats.org/presentationml/2006/main", extraNamespaceMapping);
            }; // End if
        }

        public void WriteNotesSize(TextWriter writer, WriteContext extraNamespaceMapping)
        {
            writer.Write("\n");
            if (this.notesSize != null) {
                // This branch runs whenever InitializeState has created notesSize, even for input
                // without notesSz.
                this.notesSize.Write(writer, "notesSz", "http://schemas.openxmlformats.org/presentationml/2006/main", extraNamespaceMapping);
            }; // End if
        }

        public void WriteSmartTags(TextWriter writer, WriteContext extraNamespaceMapping)
        {
            writer.Write("\n");
            if (this.smartTags != null) {
                this.smartTags.Write(writer, "smartTags", "http://schemas.openxmlformats.org/presentationml/2006/main", extraNamespaceMapping);
            }; // End if
        }

        public void WriteEmbeddedFontList(TextWriter writer, WriteContext extraNamespaceMapping)
        {
            writer.Write("\n");
            if (this.embeddedFontList != null) {
                this.embeddedFontList.Write(writer, "embeddedFontLst", "http://schemas.openxmlformats.org/presentationml/2006/main", extraNamespaceMapping);
            }; // End if
        }

        public void WriteCustomShowList(TextWriter writer, WriteContext extraNamespaceMapping)
        {
            writer.Write("\n");
            if (this.customShowList != null) {
                this.customShowList.Write(writer, "custShowLst", "http://schemas.openxmlformats.org/presentationml/2006/main", extraNamespaceMapping);
            }; // End if
        }

        public void WritePhotoAlbum(TextWriter writer, WriteContext extraNamespaceMapping)
        {
            writer.Write("\n");
            if (this.photoAlbum != null) {
                this.photoAlbum.Write(writer, "photoAlbum", "http://schemas.openxmlformats.org/presentationml/2006/main", extraNamespaceMapping);
            }; // End if
        }

        public void WriteCustomDataList(TextWriter writer, WriteContext extraNamespaceMapping)
        {
            writer.Write("\n");
            if (this.customDataList != null) {
                // customDataList is of the aliased CustomerDataList type but is written under the
                // local name custDataLst.
                this.customDataList.Write(writer, "custDataLst", "http://schemas.openxmlformats.org/presentationml/2006/main", extraNamespaceMapping);
            }; // End if
        }

        public void WriteKinsoku(TextWriter writer, WriteContext extraNamespaceMapping)
        {
            writer.Write("\n");
            if (this.kinsoku != null) {
                this.kinsoku.Write(writer, "kinsoku", "http://schemas.openxmlformats.org/presentationml/2006/main", extraNamespaceMapping);
            }; // End if
        }

        public void WriteDefaultTextStyle(TextWriter writer, WriteContext extraNamespaceMapping)
        {
            writer.Write("\n");
            if (this.defaultTextStyle != null) {
                this.defaultTextStyle.Write(writer, "defaultTextStyle", "http://schemas.openxmlformats.org/presentationml/2006/main", extraNamespaceMapping);
            }; // End if
        }

        public void WriteModifyVerifier(TextWriter writer, WriteContext extraNamespaceMapping)
        {
            writer.Write("\n");
            if (this.modifyVerifier != null) {
                this.modifyVerifier.Write(writer, "modifyVerifier", "http://schemas.openxmlformats.org/presentationml/2006/main", extraNamespaceMapping);
            }; // End if
        }

        public void WriteExtensionList(TextWriter writer, WriteContext extraNamespaceMapping)
        {
            writer.Write("\n");
            if (this.extensionList != null) {
                // extLst is the last slot written, after modifyVerifier, matching its position in
                // WriteChildren.
                this.extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", extraNamespaceMapping);
            }; // End if
        }
        #endregion

    }
}
