/*
 * Produces a separate PresentationProperties with the same attribute values, Set flags and child
 * elements. CreateClone starts from the parameterless constructor and assigns each field, and
 * CloneElement exposes it to callers that hold the object as an ElementBase.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
    internal partial class PresentationProperties : ElementBase
    {
        /// <summary>
        /// Scalar values are assigned together with their Set flags. The clone therefore writes
        /// exactly the same attributes as the source, including values that equal a default but
        /// were present in the input.
        /// </summary>
        public PresentationProperties CreateClone()
        {
            PresentationProperties variableName = new PresentationProperties();
            variableName.serverZoom = serverZoom;
            variableName.serverZoomSet = serverZoomSet;
            variableName.firstSlideNum = firstSlideNum;
            variableName.firstSlideNumSet = firstSlideNumSet;
            variableName.showSpecialPlsOnTitleSld = showSpecialPlsOnTitleSld;
            variableName.showSpecialPlsOnTitleSldSet = showSpecialPlsOnTitleSldSet;
            variableName.rtl = rtl;
            variableName.rtlSet = rtlSet;
            variableName.removePersonalInfoOnSave = removePersonalInfoOnSave;
            variableName.removePersonalInfoOnSaveSet = removePersonalInfoOnSaveSet;
            variableName.compatMode = compatMode;
            variableName.hasCompatMode = this.hasCompatMode;
            variableName.strictFirstAndLastChars = strictFirstAndLastChars;
            variableName.strictFirstAndLastCharsSet = strictFirstAndLastCharsSet;
            variableName.embedTrueTypeFonts = embedTrueTypeFonts;
            variableName.embedTrueTypeFontsSet = embedTrueTypeFontsSet;
            variableName.saveSubsetFonts = saveSubsetFonts;
            variableName.saveSubsetFontsSet = saveSubsetFontsSet;
            variableName.autoCompressPictures = autoCompressPictures;
            variableName.autoCompressPicturesSet = autoCompressPicturesSet;
            variableName.bookmarkIdSeed = bookmarkIdSeed;
            variableName.bookmarkIdSeedSet = bookmarkIdSeedSet;
            // conformance is assigned only when its flag is set. Otherwise the clone keeps
            // whatever the parameterless constructor left in that field, and WriteAttributes never
            // emits it because conformanceSet stays false.
            if (conformanceSet)
            {
                variableName.conformanceSet = true;
                variableName.conformance = conformance;
            }
            // Each child is produced by that child type's own copy method, whose name differs per
            // type. A null child stays null, so a child absent from the source is also absent from
            // the clone's output.
            variableName.slideMasterIdList = slideMasterIdList == null ? null : slideMasterIdList.CreateCopy();
            variableName.notesMasterIdList = notesMasterIdList == null ? null : notesMasterIdList.CloneSettings();
            variableName.handoutMasterIdList = handoutMasterIdList == null ? null : handoutMasterIdList.CreateCopy();
            variableName.slideIdList = slideIdList == null ? null : slideIdList.CreateCopy();
            variableName.slideSize = slideSize == null ? null : slideSize.DeepClone();
            variableName.notesSize = notesSize == null ? null : notesSize.Copy();
            variableName.smartTags = smartTags == null ? null : smartTags.CreateCopy();
            variableName.embeddedFontList = embeddedFontList == null ? null : embeddedFontList.CopyEmbeddedFonts();
            variableName.customShowList = customShowList == null ? null : customShowList.CopyCustomShows();
            variableName.photoAlbum = photoAlbum == null ? null : photoAlbum.CreateCopy();
            variableName.customDataList = customDataList == null ? null : customDataList.CloneCustomerDataList();
            variableName.kinsoku = kinsoku == null ? null : kinsoku.CloneSettings();
            variableName.defaultTextStyle = defaultTextStyle == null ? null : defaultTextStyle.DeepCopy();
            variableName.modifyVerifier = modifyVerifier == null ? null : modifyVerifier.CloneSettings();
            variableName.extensionList = extensionList == null ? null : extensionList.CreateCopy();
            return variableName;
        }

        /// <summary>
        /// Returns CreateClone's result typed as ElementBase, so code working with the base class
        /// can duplicate this element without knowing its concrete type.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return this.CreateClone();
        }
    }
}
