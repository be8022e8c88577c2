// Fields of Presentation2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class Presentation2
	{
		/// <summary>
		/// Attributes come first, each followed by its Specified flag; serverZoom stays a raw
		/// string.
		/// </summary>
		internal string serverZoom;
		internal bool serverZoomSpecified;
		/// <summary>
		/// firstSlideNum is an int, so its flag alone tells an absent number from 0.
		/// </summary>
		internal int firstSlideNum;
		internal bool firstSlideNumSpecified;
		/// <summary>
		/// Eight on/off attributes follow as OnOffConverter pairs, from showSpecialPlsOnTitleSld to
		/// autoCompressPictures.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter showSpecialPlsOnTitleSld;
		internal bool showSpecialPlsOnTitleSldSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter rtl;
		internal bool rtlSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter removePersonalInfoOnSave;
		internal bool removePersonalInfoOnSaveSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter compatMode;
		internal bool compatModeSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter strictFirstAndLastChars;
		internal bool strictFirstAndLastCharsSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter embedTrueTypeFonts;
		internal bool embedTrueTypeFontsSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter saveSubsetFonts;
		internal bool saveSubsetFontsSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter autoCompressPictures;
		internal bool autoCompressPicturesSpecified;
		/// <summary>
		/// bookmarkIdSeed is a uint and needs its flag for the same reason as firstSlideNum.
		/// </summary>
		internal uint bookmarkIdSeed;
		internal bool bookmarkIdSeedSpecified;
		/// <summary>
		/// conformance uses the shared-types ConformanceType and has its own flag.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.sharedTypes.ConformanceType conformance;
		internal bool conformanceSpecified;
		/// <summary>
		/// The child elements follow without flags. They are the slide master and slide id lists,
		/// the sizes and fonts, custom shows, customer data, the default text style and the
		/// extensions.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.SlideMasterIdList slideMasterIdList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.SlideIdList slideIdList;
		/// <summary>
		/// slideSize and notesSize use different types: SlideSize here, and drawingml Extents for
		/// notesSize.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.SlideSize slideSize;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.SlideReference smartTags;
		/// <summary>
		/// embeddedFontList holds FontFaces entries; customShowList holds CustomShow entries.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.EmbeddedFontList embeddedFontList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.CustomShowList customShowList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ShowProperties photoAlbum;
		/// <summary>
		/// customerDataList is the same type that CommonSlideData uses for its customer data.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.CustomerDataList customerDataList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextListStyle defaultTextStyle;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ExtensionList extensionList;
		/// <summary>
		/// The notes and handout master id lists come from the Edition2006 namespace, as does
		/// kinsoku.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.NotesMasterIdList notesMasterIdList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.HandoutMasterIdList handoutMasterIdList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Extents notesSize;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TextLanguageSettings kinsoku;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ModifyVerifier modifyVerifier;
	}
}
