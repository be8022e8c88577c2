// Fields of PresentationProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class PresentationProperties
	{
		/// <summary>
		/// serverZoom is a string, not a number. Each scalar here sits next to a flag, mostly named
		/// with a Set suffix.
		/// </summary>
		internal string serverZoom;
		internal bool serverZoomSet;
		/// <summary>
		/// firstSlideNum is a signed int, so negative numbers fit. An unset one reads as 0, which
		/// firstSlideNumSet separates from an explicit 0.
		/// </summary>
		internal int firstSlideNum;
		internal bool firstSlideNumSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter showSpecialPlsOnTitleSld;
		internal bool showSpecialPlsOnTitleSldSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter rtl;
		internal bool rtlSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter removePersonalInfoOnSave;
		internal bool removePersonalInfoOnSaveSet;
		/// <summary>
		/// The flag for compatMode is hasCompatMode, which breaks the Set suffix its neighbours
		/// use, so search by both patterns when editing flags.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter compatMode;
		internal bool hasCompatMode;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter strictFirstAndLastChars;
		internal bool strictFirstAndLastCharsSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter embedTrueTypeFonts;
		internal bool embedTrueTypeFontsSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter saveSubsetFonts;
		internal bool saveSubsetFontsSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter autoCompressPictures;
		internal bool autoCompressPicturesSet;
		/// <summary>
		/// bookmarkIdSeed is a uint, covering 0 to 4294967295.
		/// </summary>
		internal uint bookmarkIdSeed;
		internal bool bookmarkIdSeedSet;
		internal string conformance;
		internal bool conformanceSet;
		/// <summary>
		/// The reference fields from here on are null until assigned. NotesMasterIdList and
		/// HandoutMasterIdList each hold a single reference rather than a collection.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SlideMasterIdList slideMasterIdList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.NotesMasterIdList notesMasterIdList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.HandoutMasterIdList handoutMasterIdList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SlideIdList slideIdList;
		/// <summary>
		/// slideSize is the presentationml Extent while notesSize is the drawingml Extents, so one
		/// cannot be assigned to the other.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Extent slideSize;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Extents notesSize;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.RelationshipReference2 smartTags;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.EmbeddedFontList embeddedFontList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CustomShowList customShowList;
		/// <summary>
		/// photoAlbum is typed ViewProperties, and kinsoku is typed TextLanguageSettings, whose
		/// fields are invalidStartChars, invalidEndChars and language.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ViewProperties photoAlbum;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TextLanguageSettings kinsoku;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextListStyle defaultTextStyle;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.PasswordVerifier modifyVerifier;
		/// <summary>
		/// customDataList comes from the Schema2006 namespace, not Edition2006 like the other
		/// presentationml members.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.CustomerDataList customDataList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ExtensionList extensionList;
	}
}
