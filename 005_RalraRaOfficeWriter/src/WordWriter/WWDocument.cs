/*
 * Loads a Word binary compound file into memory, exposes it as the root element of an editable
 * document model, and serializes it back. The constructor reads the main, table and optional data
 * streams and parses the file information block, whose offsets and lengths locate every other
 * table: text pieces, formatting bin tables, sections, fonts, styles, lists, shapes, textboxes,
 * bookmarks and fields. Edits made through ranges come back through the listener methods, which
 * shift registered ranges, sub-document lengths, bookmarks, fields, shapes and plexes so that all
 * their character positions stay consistent. write lays each table out again in a fresh table
 * stream, records every new offset and length in the file information block, and copies the
 * streams it does not rebuild from the source storage. Further helpers merge styles, lists, fonts,
 * drawing objects and textboxes from a second document.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter {
	/// <summary>
	/// Acts both as the whole-document element, whose children are its sections, and as the change
	/// listener for ranges created over it. Edits therefore funnel through textInserted,
	/// textDeleted, paragraphInserted and sectionInserted below.
	/// </summary>
	internal sealed class WWDocument : ElementModel, RangeChangeListener, IWordDump {
		/// <summary>
		/// Names of the compound-file streams that are read and written. Which of the two table
		/// streams is used is chosen by FWhichTblStm in the file information block, both at load
		/// and at save.
		/// </summary>
		private const string DATA_STREAM = "Data";
		private const string DOCUMENT_SUMMARY_INFORMATION_STREAM = "\u0005DocumentSummaryInformation";
		private const string MAIN_STREAM = "WordDocument";
		private const string SUMMARY_INFORMATION_STREAM = "\u0005SummaryInformation";
		private const string TABLE_STREAM0 = "0Table";
		private const string TABLE_STREAM1 = "1Table";
		/// <summary>
		/// Ranges added through registerRange are held weakly, so ranges that have been collected
		/// drop out. Entries can come back null during enumeration, which is why the listener loops
		/// check for null and call cleanup.
		/// </summary>
		private readonly WeakReferenceCache _ranges = new WeakReferenceCache();
		/// <summary>
		/// Output buffer shared by the inline image and hyperlink storages for content that is
		/// appended to the data stream at save time.
		/// </summary>
		private readonly WWOutputStream _dataStreamStorage;
		private readonly Tbkds _mainTbkds;
		private readonly Textboxes _mainTextboxes;

		private readonly Shapes headerFooterShapes;
		private readonly Shapes mainDocumentShapes;
		private readonly Bookmarks _bookmarks;
		/// <summary>
		/// Raw stream contents as read at load time. In preserve mode write reuses the main and
		/// table bytes verbatim, and the data bytes always form the start of the saved data stream.
		/// </summary>
		private sbyte[] _dataStream;
		/// <summary>
		/// Null when the file has no drawing-group data. It is created on demand by the Watermark
		/// getter or by initDggInfo.
		/// </summary>
		private DggInfo _dggInfo;
		private DocumentPropertiesModel _docProps;
		private readonly Fields _fieldsHeaderFooter;
		private readonly Fields _fieldsMain;
		private sbyte[] _mainStream;
		private ReadOnlyStorage _storage;
		private sbyte[] _tableStream;
		private WatermarkModel _watermark;
		private readonly WordStringTable authorsTable;
		private readonly CHPBinTable characterFormattingBinTable;
		private readonly ComplexFileTable complexFileTable;
		private readonly WordDocumentProperties documentProperties;
		private readonly DocumentVariables documentVariables;
		private FileInformationBlock fileInformationBlock;
		private readonly FontTable fontTable;
		private readonly HeaderFooterTable headerFooterTable;
		private readonly HyperlinkStorage hyperlinkStorage;
		private readonly InlineImageStorage inlineImageStorage;
		private readonly ListTables listTables;
		/// <summary>
		/// Passed as the newRun flag when watermark anchor characters are inserted.
		/// </summary>
		private bool mNewRun;

		private readonly PAPBinTable paragraphFormattingBinTable;
		private readonly SectionTable sectionTable;
		private readonly StyleSheet styleSheet;
		private readonly SubDocumentTable subDocumentTable;
		private readonly TableCharacterTable tableCharacterTable;
		/// <summary>
		/// Per-source-document cache of merge results. It is created on first use by
		/// getDocumentResources and keyed by the other document.
		/// </summary>
		private Hashtable _otherDocResources /*<Document, DocumentCopyResources>*/;

		/// <summary>
		/// Builds every table from the loaded streams. The order matters because later tables take
		/// earlier ones as input: the bin tables need the piece table's reader, the style sheet
		/// needs the font and authors tables, and the header/footer table needs the sub-document
		/// table.
		/// </summary>
		public WWDocument(Stream istream) : base() {
			try {
				loadOleStreams(istream);
			} catch (Exception e) {
				throw new IOException("This document is not a compatible Word document. WordWriter supports documents " + "created with Word 97, Word 2000, Word XP, and Word 2003.  " + e);
			}

			// The shared output buffer has to exist before the image and hyperlink storages are
			// built, because both are handed it to write into.
			_dataStreamStorage = new WWOutputStream();
			inlineImageStorage = new InlineImageStorage(_dataStream, _dataStreamStorage);

			authorsTable = new WordStringTable(_tableStream, fileInformationBlock.FcSttbfRMark, fileInformationBlock.LcbSttbfRMark);

			documentVariables = new DocumentVariables(_tableStream, fileInformationBlock.FcStwUser, fileInformationBlock.LcbStwUser);

			int mainDocMin = fileInformationBlock.FcMin;
			documentProperties = new WordDocumentProperties(fileInformationBlock.getNFib(), _tableStream, fileInformationBlock.FcDop, fileInformationBlock.LcbDop);
			complexFileTable = new ComplexFileTable(_mainStream, _tableStream, fileInformationBlock.FcClx, mainDocMin);
			textPieceTable = complexFileTable.TextPieceTable;
			// withPieces and the piece table's read converter are passed to the character and
			// paragraph bin tables. withPieces is also passed to the section table.
			bool withPieces = fileInformationBlock.FComplex;
			FcToCpConverter reader = textPieceTable.GetReadConverter();
			characterFormattingBinTable = new CHPBinTable(reader, _mainStream, _tableStream, fileInformationBlock.FcPlcfbteChpx, fileInformationBlock.LcbPlcfbteChpx, withPieces);
			paragraphFormattingBinTable = new PAPBinTable(reader, _mainStream, _tableStream, _dataStream, fileInformationBlock.FcPlcfbtePapx, fileInformationBlock.LcbPlcfbtePapx, withPieces);
			// The converter is only needed while the two bin tables are built.
			reader = null;
			sectionTable = new SectionTable(_mainStream, _tableStream, fileInformationBlock.FcPlcfsed, fileInformationBlock.LcbPlcfsed, fileInformationBlock.CcpText, withPieces);
			fontTable = new FontTable(_tableStream, fileInformationBlock.FcSttbfffn, fileInformationBlock.LcbSttbfffn);
			styleSheet = new StyleSheet(fontTable, authorsTable, _tableStream, fileInformationBlock.FcStshf);
			tableCharacterTable = new TableCharacterTable(_tableStream, fileInformationBlock.FcPlcfTch, fileInformationBlock.LcbPlcfTch);
			subDocumentTable = new SubDocumentTable(fileInformationBlock.CcpText, fileInformationBlock.CcpFtn, fileInformationBlock.CcpHdd, fileInformationBlock.CcpMcr, fileInformationBlock.CcpAtn, fileInformationBlock.CcpEdn, fileInformationBlock.CcpTxbx, fileInformationBlock.CcpHeaderTxbx);
			headerFooterTable = new HeaderFooterTable(_tableStream, fileInformationBlock.FcPlcfHdd, fileInformationBlock.LcbPlcfHdd, subDocumentTable);
			int fcPlcfLst = fileInformationBlock.FcPlcfLst;
			int fcPlfLfo = fileInformationBlock.FcPlfLfo;
			// List data is parsed only when both the list table offset and its length are
			// non-zero; otherwise an empty ListTables is used. Because both branches assign the
			// field, listTables is set after construction.
			if ((fcPlcfLst != 0) && (fileInformationBlock.LcbPlcfLst != 0)) {
				listTables = new ListTables(_tableStream, fileInformationBlock.FcSttbListNames, fileInformationBlock.LcbSttbListNames, fileInformationBlock.FcPlcfLst, fileInformationBlock.FcPlfLfo);
			} else {
				listTables = new ListTables();
			}
			mainDocumentShapes = new Shapes(_tableStream, fileInformationBlock.FcPlcspaMom, fileInformationBlock.LcbPlcspaMom, 26, (int) SubDocumentTable.MAIN);
			headerFooterShapes = new Shapes(_tableStream, fileInformationBlock.FcPlcspaHeader, fileInformationBlock.LcbPlcspaHeader, 26, (int) SubDocumentTable.HEADERFOOTER);
			_mainTextboxes = new Textboxes(_tableStream, fileInformationBlock.FcPlcfTxbxTxt, fileInformationBlock.LcbPlcfTxbxTxt, 22, (int) Tbkd.TextType.MAIN_TEXTBOX);
			_mainTbkds = new Tbkds(_tableStream, fileInformationBlock.FcPlcfTxbxBkd, fileInformationBlock.LcbPlcfTxbxBkd, 6, (int) SubDocumentTable.MAIN);
			// With a zero drawing-group length, _dggInfo stays null until something creates it on
			// demand.
			if (fileInformationBlock.LcbDggInfo > 0) {
				_dggInfo = new DggInfo(_tableStream, fileInformationBlock.FcDggInfo, fileInformationBlock.LcbDggInfo, headerFooterShapes, _mainStream);
			}
			_bookmarks = initBookmarks();
			_fieldsMain = new Fields(_tableStream, fileInformationBlock.FcPlcffldMom, fileInformationBlock.LcbPlcffldMom, (int) SubDocumentTable.MAIN);
			_fieldsHeaderFooter = new Fields(_tableStream, fileInformationBlock.FcPlcffldHeader, fileInformationBlock.LcbPlcffldHeader, (int) SubDocumentTable.HEADERFOOTER);
			// Receives the original data stream length. write emits the original data bytes first
			// and appends hyperlink data after them.
			hyperlinkStorage = new HyperlinkStorage(_dataStreamStorage, _dataStream.Length);

			// The document's own element span is only the main text, from 0 to CcpText; the other
			// sub-documents lie beyond _end. Registering itself as a listener makes edits made on
			// the document itself go through the same update path as edits made on its ranges.
			_doc = this;
			_start = 0;
			_end = characterLength();
			_sections = sectionTable.Sections;
			_paragraphs = paragraphFormattingBinTable.Paragraphs;
			_characters = characterFormattingBinTable.TextRuns;
			_subDocType = (int) SubDocumentTable.MAIN;
			addChangeListener(this);
		}

		public StyleSheet StyleSheet {
			get { return styleSheet; }
		}

		public FileInformationBlock FileInformationBlock {
			get { return fileInformationBlock; }
		}

		public WordDocumentProperties DocProperties {
			get { return documentProperties; }
		}

		public HeaderFooterTable HeaderFooterTable {
			get { return headerFooterTable; }
		}

		public ListTables ListTables {
			get { return listTables; }
		}

		public CHPBinTable CharacterTable {
			get { return characterFormattingBinTable; }
		}

		public HyperlinkStorage HyperlinkStorage {
			get { return hyperlinkStorage; }
		}

		public PAPBinTable ParagraphTable {
			get { return paragraphFormattingBinTable; }
		}

		public SectionTable SectionTable {
			get { return sectionTable; }
		}

		public TextPieceTable TextTable {
			// Read through complexFileTable on each call, whereas textPieceTable is the instance
			// captured at load.
			get { return complexFileTable.TextPieceTable; }
		}

		public SubDocumentTable SubDocTable {
			get { return subDocumentTable; }
		}

		public int TotalLength {
			// End CP of the piece table, which covers every sub-document, unlike characterLength,
			// which counts the main text only.
			get { return textPieceTable.EndCp; }
		}

		public sbyte[] DataStream {
			get { return _dataStream; }
		}

		public sbyte[] TableStream {
			get { return _tableStream; }
		}

		public ComplexFileTable ComplexFileTable {
			get { return complexFileTable; }
		}

		public FontTable FontTable {
			get { return fontTable; }
		}

		public WordStringTable AuthorsTable {
			get { return authorsTable; }
		}

		public TableCharacterTable TableCharacters {
			get { return tableCharacterTable; }
		}

		public InlineImageStorage InlineStorage {
			get { return inlineImageStorage; }
		}

		public WordWriter.Document.Autoformat AutoformatType {
			// The enum value is looked up from the stored number, and the setter narrows the
			// enum's value to short.
			get { return WordWriter.Document.Autoformat.findByValue(documentProperties.Adt); }
			set { documentProperties.Adt = (short) value.Value; }
		}

		public bool BackupWhenSaved {
			get { return documentProperties.FBackup; }
			set { documentProperties.FBackup = value; }
		}

		public WordChangeTracking ChangeTracking {
			// A new wrapper over the same properties record is created on every call, and the same
			// holds for the other settings getters below.
			get { return new WordChangeTracking(documentProperties); }
		}

		public CompatibilitySettings CompatibilitySettings {
			get { return new CompatibilitySettings(documentProperties); }
		}

		public DateTime DateCreated {
			// Converts the DTTM value from the properties record to a DateTime, as the other two
			// date getters also do.
			get { return documentProperties.DttmCreated.toDate(); }
		}

		public DateTime DatePrinted {
			get { return documentProperties.DttmLastPrint.toDate(); }
		}

		public DateTime DateRevised {
			get { return documentProperties.DttmRevised.toDate(); }
		}

		public int DefaultTabWidth {
			get { return documentProperties.DxaTab; }
			set { documentProperties.DxaTab = value; }
		}

		public DocumentProtection DocumentProtection {
			get { return new DocumentProtection(documentProperties); }
		}

		public WordWriter.Document.Gutter GutterPosition {
			get { return WordWriter.Document.Gutter.findByValue(documentProperties.IGutterPos); }
			set { documentProperties.IGutterPos = (sbyte) value.Value; }
		}

		public WordHyphenSettings HyphenSettings {
			get { return new WordHyphenSettings(documentProperties); }
		}

		public bool MergeStylesFromTemplate {
			get { return documentProperties.FLinkStyles; }
			set { documentProperties.FLinkStyles = value; }
		}

		public int NumCharacters {
			// These counts are read from the stored properties record and are not recomputed from
			// the current text.
			get { return documentProperties.CCh; }
		}

		public int NumPagesOnLastOpen {
			get { return documentProperties.CPg; }
		}

		public int NumParagraphs {
			get { return documentProperties.CParas; }
		}

		public int NumWords {
			get { return documentProperties.CWords; }
		}

		public bool PrintDataInFormFields {
			get { return documentProperties.FPrintFormData; }
			set { documentProperties.FPrintFormData = value; }
		}

		public bool PrintFacingPages {
			get { return documentProperties.FFacingPages; }
			// The setter goes through PrintFacingPagesInternal, which writes the same flag.
			set { PrintFacingPagesInternal = value; }
		}

		public bool SaveDataInFormField {
			get { return documentProperties.FSaveFormData; }
			set { documentProperties.FSaveFormData = value; }
		}

		public bool UseWidowControl {
			get { return documentProperties.FWidowControl; }
			set { documentProperties.FWidowControl = value; }
		}

		public WordViewSettings ViewSettings {
			get { return new WordViewSettings(documentProperties); }
		}

		public bool PrintFacingPagesInternal {
			set { documentProperties.FFacingPages = value; }
		}

		public StylesModel Styles {
			get { return styleSheet.Styles; }
		}

		public DocumentPropertiesModel DocumentProperties {
			get {
				// Summary properties are parsed lazily from the source storage. Once they exist,
				// write saves them itself and no longer copies the two summary streams from the
				// original file.
				if (_docProps == null) {
					_docProps = new DocumentPropertiesModel(_storage);
				}
				return _docProps;
			}
		}

		public override ElementModel[] Children {
			get { return Sections; }
		}

		public override Element.Type ElementType {
			get { return Element.Type.Document; }
		}

		public Bookmarks Bookmarks {
			get { return _bookmarks; }
		}

		public WWOutputStream DataStreamStorage {
			get { return _dataStreamStorage; }
		}

		public Watermark Watermark {
			get {
				// The drawing-group info is created before the watermark model, so _dggInfo is set
				// whenever _watermark is, which updateWatermarkInfo relies on. Each call returns a
				// new wrapper around the one cached model.
				if (_dggInfo == null) {
					_dggInfo = new DggInfo();
				}
				if (_watermark == null) {
					_watermark = new WatermarkModel(this);
				}
				return new ModelWatermark(_watermark);
			}
		}

		public DggInfo DggInfo {
			get { return _dggInfo; }
		}

		///<summary>
		///Writes debugging data for this object to the supplied dumper, using the supplied count as the XML element
		///name.
		///</summary>
		public void WordDump(DumpToXml dumper, uint count) {
			// The dumper receives the table stream and the piece table first, so that nested dumps
			// can resolve offsets and text.
			dumper.TableStream = _tableStream;
			dumper.Text = textPieceTable;
			dumper.StartVariable(this, "", count);
			fileInformationBlock.WordDump(dumper, 0);
			dumper.DumpVariable("InlineImageStorage", "", inlineImageStorage);
			dumper.DumpVariable("authorsTable", "", authorsTable);
			dumper.DumpVariable("documentVariables", "", documentVariables);
			dumper.DumpVariable("documentProperties", "", documentProperties);
			dumper.DumpVariable("complexFileTable", "", complexFileTable);
			dumper.DumpVariable("textPieceTable", "", textPieceTable);
			dumper.DumpCData("characterFormattingBinTable", "", characterFormattingBinTable.ToDebugString(this));
			dumper.DumpCData("paragraphFormattingBinTable", "", paragraphFormattingBinTable.ToDebugString(this));
			dumper.DumpCData("sectionTable", "", sectionTable.ToDebugString(this));
			dumper.DumpVariable("fontTable", "", fontTable);
			dumper.DumpVariable("styleSheet", "", styleSheet);
			dumper.DumpVariable("tableCharacterTable", "", tableCharacterTable);
			dumper.DumpVariable("subDocumentTable", "", subDocumentTable);
			dumper.DumpVariable("listTables", "", listTables);
			dumper.DumpVariable("MainShapes", "", mainDocumentShapes);
			dumper.DumpVariable("HeaderShapes", "", headerFooterShapes);
			// Text of sub-document 6, up to the start of sub-document 7, is passed to both textbox
			// dumps, and each dump receives a different start position.
			string mainText = text(subDocumentTable.getSubDocStart(6), subDocumentTable.getSubDocStart(7));
			dumper.DumpCData("MainTextBoxes", "", _mainTextboxes.ToDebugStringText(mainText, subDocumentTable.getSubDocStart(6)));
			dumper.DumpCData("HeaderTextBoxes", "", _mainTextboxes.ToDebugStringText(mainText, subDocumentTable.getSubDocStart(7)));

			dumper.DumpVariable("mainTextboxes", "", _mainTextboxes);
			dumper.DumpVariable("mainTbkds", "", _mainTbkds);

			if (_dggInfo != null) {
				dumper.DumpCData("recordsInTableStream", "", _dggInfo.debugRecordsInTableStream(_tableStream, fileInformationBlock.FcDggInfo));
				dumper.DumpVariable("dggInfo", "", _dggInfo);
			}

			dumper.DumpVariable("fieldsMain", "", _fieldsMain);
			dumper.DumpVariable("fieldsHeaderFooter", "", _fieldsHeaderFooter);
			dumper.DumpVariable("hyperlinkStorage", "", hyperlinkStorage);
			dumper.DumpVariable("start", "", _start);
			dumper.DumpVariable("end", "", _end);
			string rawText = allText();
			// The full text is UTF-8 encoded and converted to signed bytes for the hex dump.
			byte[] utf8 = System.Text.Encoding.UTF8.GetBytes(rawText);
			sbyte[] to = SupportClass.ToSByteArray(utf8);
			dumper.DumpHex("RawText", "", to);
			dumper.DumpCData("TextParts", "", ToDebugStringTextParts());
			dumper.DumpHex("MainStream", "", _mainStream);
			dumper.DumpHex("TableStream", "", _tableStream);
			dumper.DumpHex("DataStream", "", _dataStream);
			dumper.EndVariable();
		}

		///<summary>
		///WWDocument listens for text insertion events on Range objects (and others).  When this happens, any HeaderFooter
		///can be updated, the text is pushed into the main buffer, and bookmarks and fields are also updated.
		///</summary>
		public void textInserted(int cpStart, int cpLen, bool newRun, ElementModel source) {
			// Registered ranges are shifted first, and anythingInserted then updates the shared
			// bookkeeping. Collected ranges come back null and are skipped, and cleanup runs after
			// the walk.
			WeakReferenceCache.WeakReferenceCacheEnumerator enumer = _ranges.GetWeakReferenceCacheEnumerator();
			while (enumer.MoveNext()) {
				ElementModel element = (ElementModel) enumer.Current;
				if (element != null) {
					element.adjustForTextInsert(cpStart, cpLen, newRun, source);
				}
			}
			enumer.cleanup();
			anythingInserted(cpStart, cpLen, source);
			// Only edits whose source lies in the header/footer sub-document reach the
			// header/footer table.
			if (source.SubDocType == (int) SubDocumentTable.HEADERFOOTER) {
				headerFooterTable.textInserted(cpStart, cpLen, newRun, source);
			}
		}

		///<summary>
		///WWDocument listens for text deletion events on Range objects (and others).  When this happens, any HeaderFooter
		///can be updated, the text is pushed into the main buffer, and bookmarks and fields are also updated.
		///</summary>
		public void textDeleted(int cpStart, int cpLen, ElementModel source) {
			// Unlike on insertion, bookmarks, fields and shapes are updated here directly, before
			// anythingDeleted changes the sub-document lengths and the block's plexes.
			foreach (ElementModel element in _ranges) {
				element.adjustForTextDelete(cpStart, cpLen, source);
			}
			_bookmarks.updateForDelete(cpStart, cpLen, source);
			_fieldsMain.updateForDelete(cpStart, cpLen, source);
			_fieldsHeaderFooter.updateForDelete(cpStart, cpLen, source);
			headerFooterShapes.updateForDelete(cpStart, cpLen, source);
			mainDocumentShapes.updateForDelete(cpStart, cpLen, source);
			anythingDeleted(cpStart, cpLen, source);
			if (source.SubDocType == (int) SubDocumentTable.HEADERFOOTER) {
				headerFooterTable.textDeleted(cpStart, cpLen, source);
			}
		}

		///<summary>
		///Same as above, but handle paragraph insertions that havent already been dealt with.
		///</summary>
		public void paragraphInserted(int cpStart, int cpLen, ElementModel source) {
			// Follows the same order as textInserted: shift the registered ranges, update the
			// shared bookkeeping, then notify the header/footer table when the source is a header
			// or footer.
			WeakReferenceCache.WeakReferenceCacheEnumerator enumer = _ranges.GetWeakReferenceCacheEnumerator();
			while (enumer.MoveNext()) {
				ElementModel element = (ElementModel) enumer.Current;
				if (element != null) {
					element.adjustForParagraphInsert(cpStart, cpLen, source);
				}
			}
			enumer.cleanup();
			anythingInserted(cpStart, cpLen, source);
			if (source.SubDocType == (int) SubDocumentTable.HEADERFOOTER) {
				headerFooterTable.paragraphInserted(cpStart, cpLen, source);
			}
		}

		/// <summary>
		/// Every registered range is told about the section first. The header/footer table then
		/// receives the new section index whatever the source is, and it also receives the CP
		/// change when the source is a header or footer.
		/// </summary>
		public void sectionInserted(int cpStart, int cpLen, int index, ElementModel source) {
			WeakReferenceCache.WeakReferenceCacheEnumerator enumer = _ranges.GetWeakReferenceCacheEnumerator();
			while (enumer.MoveNext()) {
				ElementModel element = (ElementModel) enumer.Current;
				element.adjustForSectionInsert(cpStart, cpLen, source);
			}
			enumer.cleanup();
			anythingInserted(cpStart, cpLen, source);

			// ideally this should be done in headerfootertable, but this class doesn't know
			// anything about the main text.
			headerFooterTable.sectionInserted(index);
			if (source.SubDocType == (int) SubDocumentTable.HEADERFOOTER) {
				headerFooterTable.sectionInserted(cpStart, cpLen, index, source);
			}
		}

		#region Input/Output Crap
		/////////////////////////////////////////////////////////////////////////////
		// Input/Output crap
		/////////////////////////////////////////////////////////////////////////////

		private void loadOleStreams(Stream istream) {
			// Opens the compound file with the Word class id, then reads each stream from its
			// current position to its end into a signed byte array.
			CompoundFile cStorage = StorageFactory.getCompoundFile(istream, true, RootProperty.WORD_CLASSID);
			_storage = cStorage.ReadOnlyStorage;
			Stream inStream = _storage.openStream(MAIN_STREAM).Stream;
			byte[] buffer = new byte[inStream.Length - inStream.Position];
			inStream.Read(buffer, 0, buffer.Length);
			_mainStream = SupportClass.ToSByteArray(buffer);
			// The file information block is parsed from the start of the main stream, and its
			// FWhichTblStm bit selects which table stream to read.
			fileInformationBlock = new FileInformationBlock(_mainStream);
			string table = TABLE_STREAM0;
			if (fileInformationBlock.FWhichTblStm) {
				table = TABLE_STREAM1;
			}
			Stream inTableStream = _storage.openStream(table).Stream;
			buffer = new byte[inTableStream.Length - inTableStream.Position];
			inTableStream.Read(buffer, 0, buffer.Length);
			_tableStream = SupportClass.ToSByteArray(buffer);
			// The variable fields need both streams, so they can only be filled after the table
			// stream has been read.
			fileInformationBlock.fillVariableFields(_mainStream, _tableStream);
			// The data stream is optional. When it is absent, an empty array is used, so that
			// later code can always read _dataStream.Length.
			try {
				Stream inData = _storage.openStream(DATA_STREAM).Stream;
				buffer = new byte[inData.Length - inData.Position];
				inData.Read(buffer, 0, buffer.Length);
				_dataStream = SupportClass.ToSByteArray(buffer);
			} catch (FileNotFoundException) {
				_dataStream = new sbyte[0];
			}
		}

		public int characterLength() {
			// Length of the main text only, which serves as this element's end.
			return subDocumentTable.CcpText;
		}

		/// <summary>
		/// Saves the whole document to a new compound file. It syncs the watermark shapes, settles
		/// the trailing paragraph, and rebuilds the main, table and data streams in a fixed order,
		/// setting each table's offset (Fc) and length (Lcb) in the file information block. It then
		/// writes the block and copies the untouched streams from the source.
		/// </summary>
		public void write(Stream outRenamed, bool preserve, bool minimizeFileSize, bool alwaysUseUnicode) {
			// Watermark shapes are rebuilt when a watermark type is set and removed when it has
			// been cleared. With no watermark model, nothing changes.
			if (_watermark != null) {
				if (_watermark.WatermarkType != null) {
					updateWatermarkInfo();
				} else {
					clearWatermarkInfo();
				}
			}
			String table = (fileInformationBlock.FWhichTblStm) ?
					TABLE_STREAM1 : TABLE_STREAM0;

			// The streams rebuilt here are excluded from the final copy of the source storage so
			// they are not duplicated. The two summary streams are also excluded when _docProps
			// will rewrite them.
			IList<string> ignore = new List<string>();
			ignore.Add(MAIN_STREAM);
			ignore.Add(DATA_STREAM);
			ignore.Add(table);
			if (_docProps != null) {
				ignore.Add(SUMMARY_INFORMATION_STREAM);
				ignore.Add(DOCUMENT_SUMMARY_INFORMATION_STREAM);
			}

			// Runs before any stream is written because it may insert or delete a paragraph, which
			// changes the lengths written below.
			handleTrailingParagraph();
			WWFileSystem newFS = new WWFileSystem(table);
			WWOutputStream outMain = newFS.getStream(MAIN_STREAM);
			WWOutputStream outTable = newFS.getStream(table);
			WWOutputStream outData = newFS.getStream(DATA_STREAM);

			// clearOffsetsSizes is given preserve before the new layout is recorded.
			fileInformationBlock.clearOffsetsSizes(preserve);
			int headerSize = fileInformationBlock.Size;
			// make it fill out 512 bytes
			headerSize += 512 - headerSize % 512;
			int tablePos = 0;
			int mainPos;
			// In preserve mode the old main and table streams are kept whole and new structures
			// are appended after them. The main stream is then zero padded to the next 512-byte
			// boundary; for example, 5000 bytes gain 120 to reach 5120.
			if (preserve) {
				sbyte[] bytes = _mainStream;
				outMain.Write(SupportClass.ToByteArray(bytes), 0, bytes.Length);
				bytes = _tableStream;
				outTable.Write(SupportClass.ToByteArray(bytes), 0, bytes.Length);
				tablePos = outTable.Offset;
				mainPos = outMain.Offset;
				int numLeft = mainPos % 512;
				if (numLeft != 0) {
					numLeft = 512 - numLeft;
					bytes = new sbyte[numLeft];
					outMain.Write(SupportClass.ToByteArray(bytes), 0, bytes.Length);
					mainPos = outMain.Offset;
				}
			} else {
				// Otherwise the main stream starts with a zeroed header area that the file
				// information block fills in at the end, and mainPos marks where later writers
				// begin.
				sbyte[] bytes = new sbyte[headerSize];
				outMain.Write(SupportClass.ToByteArray(bytes), 0, bytes.Length);
				mainPos = outMain.Offset;
			}
			// The data stream is the original bytes followed by hyperlink data and then inline
			// image data, in that order.
			sbyte[] dataBytes = _dataStream;
			outData.Write(SupportClass.ToByteArray(dataBytes), 0, dataBytes.Length);
			hyperlinkStorage.writeTo(outData);
			inlineImageStorage.writeTo(outData);

			// Every table from here on follows one pattern: set Fc to the current table offset,
			// write, set Lcb to the growth, and advance tablePos. tablePos starts at 0, unless
			// preserve mode has already written the old table bytes.
			fileInformationBlock.FcStshf = tablePos;
			styleSheet.writeTo(outTable);
			fileInformationBlock.LcbStshf = outTable.Offset - tablePos;

			tablePos = outTable.Offset;
			fileInformationBlock.FcClx = tablePos;
			complexFileTable.writeTo(newFS, alwaysUseUnicode);
			fileInformationBlock.LcbClx = outTable.Offset - tablePos;
			tablePos = outTable.Offset;
			// The piece table is always saved as a complex file, so this flag is set regardless of
			// the source.
			fileInformationBlock.FComplex = true;
			// The write converter maps CPs to positions in the new streams for the two bin tables
			// and is dropped after them.
			CpToFcConverter converter = textPieceTable.GetWriteConverter();
			fileInformationBlock.FcPlcfbteChpx = tablePos;
			int maxChpxCp = characterFormattingBinTable.writeTo(newFS, mainPos, converter, minimizeFileSize);
			fileInformationBlock.LcbPlcfbteChpx = outTable.Offset - tablePos;
			tablePos = outTable.Offset;
			// The stored count can only shrink: the smaller of the reported maximum CP and the old
			// value is kept, so 7 and 9 give 7.
			fileInformationBlock.CcpChpxCount = (int) System.Math.Min(maxChpxCp, fileInformationBlock.CcpChpxCount);
			fileInformationBlock.FcPlcfbtePapx = tablePos;
			int maxPapxCp = paragraphFormattingBinTable.writeTo(newFS, mainPos, converter, minimizeFileSize);
			fileInformationBlock.LcbPlcfbtePapx = outTable.Offset - tablePos;
			tablePos = outTable.Offset;
			fileInformationBlock.CcpPapxCount = System.Math.Min(maxPapxCp, fileInformationBlock.CcpPapxCount);
			converter = null;

			fileInformationBlock.FcPlcfsed = tablePos;
			sectionTable.writeTo(newFS, mainPos, TotalLength);
			fileInformationBlock.LcbPlcfsed = outTable.Offset - tablePos;
			tablePos = outTable.Offset;

			// write the DggInfo only if the user has asked for a normal watermark;
			if ((_dggInfo != null) && ((!_dggInfo.ForWatermark) || (_watermark.WatermarkType != null))) {
				// Blip storage is updated in the main stream before the group itself is written.
				_dggInfo.updateBlipStorage(outMain);
				fileInformationBlock.FcDggInfo = tablePos;
				_dggInfo.writeTo(outTable);
				fileInformationBlock.LcbDggInfo = outTable.Offset - tablePos;
				tablePos = outTable.Offset;
				fileInformationBlock.FcPlcspaHeader = tablePos;
				sbyte[] spaHeader = headerFooterShapes.toByteArray();
				outTable.Write(SupportClass.ToByteArray(spaHeader), 0, spaHeader.Length);
				fileInformationBlock.LcbPlcspaHeader = outTable.Offset - tablePos;
				tablePos = outTable.Offset;

				fileInformationBlock.FcPlcspaMom = tablePos;
				sbyte[] spaMom = mainDocumentShapes.toByteArray();
				outTable.Write(SupportClass.ToByteArray(spaMom), 0, spaMom.Length);
				fileInformationBlock.LcbPlcspaMom = outTable.Offset - tablePos;
				tablePos = outTable.Offset;

				fileInformationBlock.FcPlcfTxbxTxt = tablePos;
				sbyte[] spTxbxTxt = _mainTextboxes.toByteArray();
				outTable.Write(SupportClass.ToByteArray(spTxbxTxt), 0, spTxbxTxt.Length);
				fileInformationBlock.LcbPlcfTxbxTxt = outTable.Offset - tablePos;
				tablePos = outTable.Offset;
				fileInformationBlock.FcPlcfTxbxBkd = tablePos;
				sbyte[] spTxbxBkd = _mainTbkds.toByteArray();
				outTable.Write(SupportClass.ToByteArray(spTxbxBkd), 0, spTxbxBkd.Length);
				fileInformationBlock.LcbPlcfTxbxBkd = outTable.Offset - tablePos;
				tablePos = outTable.Offset;
			}
			// make sure the FileInformationBlock has the updated PLCs
			else {
				fileInformationBlock.PlexStorage.PlexMap[PlexNames.PLCSPAHDR.toInt()] = headerFooterShapes;
				fileInformationBlock.PlexStorage.PlexMap[PlexNames.PLCSPAMOM.toInt()] = mainDocumentShapes;
				fileInformationBlock.PlexStorage.PlexMap[PlexNames.PLCFTXBXTXT.toInt()] = _mainTextboxes;
				fileInformationBlock.PlexStorage.PlexMap[PlexNames.PLCFTXBXBKD.toInt()] = _mainTbkds;
			}
			if (listTables != null) {
				// List data, overrides and names are written in that order.
				fileInformationBlock.FcPlcfLst = tablePos;
				int listTablesLength = listTables.writeListDataTo(outTable);
				// LcbPlcfLst takes the length reported by writeListDataTo instead of the offset
				// difference.
				fileInformationBlock.LcbPlcfLst = listTablesLength;
				tablePos = outTable.Offset;
				fileInformationBlock.FcPlfLfo = outTable.Offset;
				listTables.writeListOverridesTo(outTable);
				fileInformationBlock.LcbPlfLfo = outTable.Offset - tablePos;
				tablePos = outTable.Offset;

				fileInformationBlock.FcSttbListNames = tablePos;
				listTables.writeListNamesTo(outTable);
				fileInformationBlock.LcbSttbListNames = outTable.Offset - tablePos;
				tablePos = outTable.Offset;
			}
			fileInformationBlock.FcSttbfffn = tablePos;
			fontTable.writeTo(newFS);
			fileInformationBlock.LcbSttbfffn = outTable.Offset - tablePos;
			tablePos = outTable.Offset;
			// The author and variable tables are written only when they are non-empty; otherwise
			// their offset and length are not set here.
			if (authorsTable.size() > 0) {
				fileInformationBlock.FcSttbfRMark = tablePos;
				sbyte[] bytes = authorsTable.toByteArray();
				outTable.Write(SupportClass.ToByteArray(bytes), 0, bytes.Length);
				fileInformationBlock.LcbSttbfRMark = outTable.Offset - tablePos;
				tablePos = outTable.Offset;
			}
			if (documentVariables.size() > 0) {
				fileInformationBlock.FcStwUser = tablePos;
				sbyte[] bytes = documentVariables.toByteArray();
				outTable.Write(SupportClass.ToByteArray(bytes), 0, bytes.Length);
				fileInformationBlock.LcbStwUser = outTable.Offset - tablePos;
				tablePos = outTable.Offset;
			}
			// Bookmark and field plexes receive a terminating CP two past the end of their text
			// before serializing: TotalDocLength + 2 for bookmarks and main fields, and CcpHdd + 2
			// for header/footer fields, so 1000 characters give 1002.
			if (_bookmarks.size() > 0) {
				_bookmarks.EndCp = subDocumentTable.TotalDocLength + 2;
				fileInformationBlock.FcPlcfBkf = tablePos;
				sbyte[] bkfBytes = _bookmarks.StartPlex.toByteArray();
				outTable.Write(SupportClass.ToByteArray(bkfBytes), 0, bkfBytes.Length);
				fileInformationBlock.LcbPlcfBkf = outTable.Offset - tablePos;
				tablePos = outTable.Offset;
				fileInformationBlock.FcPlcfBkl = tablePos;
				sbyte[] bklBytes = _bookmarks.EndPlex.toByteArray();
				outTable.Write(SupportClass.ToByteArray(bklBytes), 0, bklBytes.Length);
				fileInformationBlock.LcbPlcfBkl = outTable.Offset - tablePos;
				tablePos = outTable.Offset;
				fileInformationBlock.FcSttbfBkmk = tablePos;
				sbyte[] nameBytes = _bookmarks.Names.toByteArray();
				outTable.Write(SupportClass.ToByteArray(nameBytes), 0, nameBytes.Length);
				fileInformationBlock.LcbSttbfBkmk = outTable.Offset - tablePos;
				tablePos = outTable.Offset;
			}
			if (_fieldsMain.Length > 0) {
				_fieldsMain.EndCp = subDocumentTable.TotalDocLength + 2;
				fileInformationBlock.FcPlcffldMom = tablePos;
				sbyte[] bytes = _fieldsMain.toByteArray();
				outTable.Write(SupportClass.ToByteArray(bytes), 0, bytes.Length);
				fileInformationBlock.LcbPlcffldMom = outTable.Offset - tablePos;
				tablePos = outTable.Offset;
			}
			if (_fieldsHeaderFooter.Length > 0) {
				_fieldsHeaderFooter.EndCp = subDocumentTable.CcpHdd + 2;
				fileInformationBlock.FcPlcffldHeader = tablePos;
				sbyte[] bytes = _fieldsHeaderFooter.toByteArray();
				outTable.Write(SupportClass.ToByteArray(bytes), 0, bytes.Length);
				fileInformationBlock.LcbPlcffldHeader = outTable.Offset - tablePos;
				tablePos = outTable.Offset;
			}
			// The header/footer table and the document properties record are written on every
			// save, with the properties stored as a block of exactly RecordSize bytes.
			fileInformationBlock.FcPlcfHdd = tablePos;
			sbyte[] hddBytes = headerFooterTable.toByteArray();
			outTable.Write(SupportClass.ToByteArray(hddBytes), 0, hddBytes.Length);
			fileInformationBlock.LcbPlcfHdd = outTable.Offset - tablePos;
			tablePos = outTable.Offset;
			fileInformationBlock.FcDop = tablePos;
			sbyte[] docInfoBytes = new sbyte[documentProperties.RecordSize];
			fileInformationBlock.LcbDop = documentProperties.RecordSize;
			documentProperties.serialize(docInfoBytes, 0);
			outTable.Write(SupportClass.ToByteArray(docInfoBytes), 0, docInfoBytes.Length);

			// FcMac is the end of text according to the piece table, and CbMac is the main
			// stream's size after all writing.
			fileInformationBlock.FcMac = textPieceTable.EndFc;
			fileInformationBlock.CbMac = outMain.Offset;

			// Sub-document lengths are copied back from the sub-document table because edits
			// change them.
			fileInformationBlock.CcpText = subDocumentTable.CcpText;
			fileInformationBlock.CcpFtn = subDocumentTable.CcpFtn;
			fileInformationBlock.CcpHdd = subDocumentTable.CcpHdd;
			fileInformationBlock.CcpTxbx = subDocumentTable.CcpTxbx;
			fileInformationBlock.CcpHeaderTxbx = subDocumentTable.CcpHeaderTxbx;
			// The main stream is zero padded to at least 4096 bytes. The block is then written
			// into this array, and outTable is passed in too, so the table bytes are read only
			// after this call.
			sbyte[] fibArr = SupportClass.ToSByteArray(outMain.ToArray());
			if (fibArr.Length < 4096) {
				sbyte[] newFibArr = new sbyte[4096];
				Array.Copy(fibArr, 0, newFibArr, 0, fibArr.Length);
				fibArr = newFibArr;
			}
			fileInformationBlock.writeTo(fibArr, outTable, preserve);
			
			// The table and data streams are zero padded to 4096 bytes in the same way, so 1200
			// bytes gain 2896. An empty data stream becomes 4096 zeros.
			sbyte[] outTableBytes = SupportClass.ToSByteArray(outTable.ToArray());
			if(outTableBytes.Length < 4096) {
                sbyte[] newTableArr = new sbyte[4096];
                Array.Copy(outTableBytes, 0, newTableArr, 0, outTableBytes.Length);
                outTableBytes = newTableArr;
            }

			sbyte[] dataPartArr = SupportClass.ToSByteArray(outData.ToArray());
			if (dataPartArr == null || dataPartArr.Length == 0) dataPartArr = new sbyte[4096];
			if (dataPartArr.Length < 4096) {
                sbyte[] newDataArr = new sbyte[4096];
                Array.Copy(dataPartArr, 0, newDataArr, 0, dataPartArr.Length);
                dataPartArr = newDataArr;
            }

			// A new compound file is opened over the output stream. The three rebuilt streams are
			// added first, then the summary properties if they were loaded, then every other
			// source stream, with the ignored names prefixed by the root entry path.
			CompoundFile cfile = StorageFactory.getCompoundFile(outRenamed, false, RootProperty.WORD_CLASSID);
			Storage storage = cfile.Storage;
			storage.createStream(MAIN_STREAM, new MemoryStream(SupportClass.ToByteArray(fibArr)));
			storage.createStream(table, new MemoryStream(SupportClass.ToByteArray(outTableBytes)));
			storage.createStream(DATA_STREAM, new MemoryStream(SupportClass.ToByteArray(dataPartArr)));
			if (_docProps != null) {
				_docProps.write(storage);
			}
			_storage.copyTo(SupportClass.PrependStrings(ignore, "\\\\Root Entry\\"), storage);

			// Actually write the file
			cfile.close();
		}
		#endregion
		#region Helper Functions
		/////////////////////////////////////////////////////////////////////////////
		// Helper Functions
		/////////////////////////////////////////////////////////////////////////////

		private void handleTrailingParagraph() {
			// With sub-documents present and the last paragraph ending exactly at TotalDocLength,
			// an empty paragraph is appended there. With none, a last paragraph starting at or
			// past TotalDocLength is deleted. Both are element edits, so the listener methods keep
			// all tables in step.
			PAPX lastPara = _paragraphs[_paragraphs.Count - 1];
			int docEnd = subDocumentTable.TotalDocLength;
			if (subDocumentTable.containsSubDocuments()) {
				if (docEnd == lastPara.End) {
					ElementModel name = new ElementModel(docEnd, docEnd, this, 8, 0);
					name.insertAfter(new ParagraphFormattingModelImpl(), 0);
				}
			} else if (lastPara.Start >= docEnd) {
				ElementModel trash = new ElementModel(lastPara.Start, lastPara.End, this, 8, 0);
				trash.delete();
			}
		}

		/// <summary>
		/// Only the main and header/footer sub-documents have field tables; any other type yields
		/// null.
		/// </summary>
		public Fields getFields(int subDocType) {
			int t = subDocType;
			if (t == (int) SubDocumentTable.MAIN) {
				return _fieldsMain;
			} else if (t == (int) SubDocumentTable.HEADERFOOTER) {
				return _fieldsHeaderFooter;
			} else {
				return null;
			}
		}

		/// <summary>
		/// Returns the cache key that unregisterRange needs later.
		/// </summary>
		public int registerRange(ElementModel toRegister) {
			return _ranges.add(toRegister);
		}

		public void unregisterRange(int hash) {
			_ranges.remove(hash);
		}

		/// <summary>
		/// Deletes through a temporary range, so the deletion follows the normal listener path;
		/// delete(10, 5) removes CPs 10 to 14.
		/// </summary>
		public void delete(int start, int length) {
			ElementModel r = new ElementModel(start, start + length, this);
			r.delete();
		}

		protected override bool pushbackText() {
			return true;
		}

		protected override bool pushbackParagraphs() {
			return true;
		}

		internal bool pushbackSections() {
			return true;
		}

		/// <summary>
		/// Sub-document lengths are updated first so that _end can be recomputed from them, and
		/// reset runs next. Bookmarks, both field tables, both shape plexes and the block's plexes
		/// then shift by cpLen at cpStart.
		/// </summary>
		private void anythingInserted(int cpStart, int cpLen, ElementModel source) {
			subDocumentTable.textInserted(source.SubDocType, cpLen);
			_end = characterLength();
			reset();
			_bookmarks.updateForInsert(cpStart, cpLen, source);
			_fieldsMain.updateForInsert(cpStart, cpLen, source);
			_fieldsHeaderFooter.updateForInsert(cpStart, cpLen, source);
			headerFooterShapes.updateForInsert(cpStart, cpLen, source);
			mainDocumentShapes.updateForInsert(cpStart, cpLen, source);
			fileInformationBlock.updatePlexesForInsert(cpStart, cpLen, source);
		}

		/// <summary>
		/// Counterpart for deletion: it updates only the lengths, _end, reset and the block's
		/// plexes, because textDeleted has already moved the bookmarks, fields and shapes.
		/// </summary>
		private void anythingDeleted(int cpStart, int cpLen, ElementModel source) {
			subDocumentTable.textDeleted(source.SubDocType, cpLen);
			_end = characterLength();
			reset();
			fileInformationBlock.updatePlexesForDelete(cpStart, cpLen, source);
		}

		/// <summary>
		/// A bookmark's sub-document type is taken from its start CP, and an unknown name gives
		/// null.
		/// </summary>
		public BookmarkModel getBookmark(string name) {
			int[] range = _bookmarks.getRange(name);
			if (range != null) {
				return new BookmarkModel(name, range[0], range[1], this, subDocumentTable.getSubDocType(range[0]));
			} else {
				return null;
			}
		}

		public DataImportProperties createDataImportProperties() {
			return new DataImportProperties(new DataImportPropertiesModel());
		}

		/// <summary>
		/// The result is a clone of character style 0. Any exception, including one from an absent
		/// style, falls back to a fresh model built on this document's font and authors tables.
		/// </summary>
		public FontModelImpl createFont() {
			FontModelImpl name = null;
			try {
				name = (FontModelImpl) styleSheet.getCharacterStyle(0).Clone();
			} catch (Exception /*CloneNotSupported*/
					) {
				// no worries
			}
			if (name == null) {
				name = new FontModelImpl(this.FontTable, AuthorsTable);
			}
			return name;
		}

		/// <summary>
		/// Same approach as createFont, using paragraph style 0 with a fresh model as the fallback.
		/// </summary>
		public ParagraphFormattingModelImpl createParagraphFormatting() {
			ParagraphFormattingModelImpl pModel = null;
			try {
				pModel = (ParagraphFormattingModelImpl) styleSheet.getParagraphStyle(0).Clone();
			} catch (Exception /*CloneNotSupported*/
					) {
				// not a big deal
			}
			if (pModel == null) {
				pModel = new ParagraphFormattingModelImpl();
			}
			return pModel;
		}

		public TableFormattingModelImpl createTableFormatting() {
			TableFormattingModelImpl pModel = new TableFormattingModelImpl();
			return pModel;
		}

		private Bookmarks initBookmarks() {
			// Bookmark starts, bookmark ends and bookmark names are three separate tables, each
			// located by its own offset and length in the block.
			PlexOfCps bookmarkStarts = new PlexOfCps(_tableStream, fileInformationBlock.FcPlcfBkf, fileInformationBlock.LcbPlcfBkf, 4);
			PlexOfCps bookmarkEnds = new PlexOfCps(_tableStream, fileInformationBlock.FcPlcfBkl, fileInformationBlock.LcbPlcfBkl, 0);
			WordStringTable names = new WordStringTable(_tableStream, fileInformationBlock.FcSttbfBkmk, fileInformationBlock.LcbSttbfBkmk);

			return new Bookmarks(names, bookmarkStarts, bookmarkEnds);
		}

		/// <summary>
		/// Styles, lists and fonts from otherDoc are merged into this document only on the first
		/// request for that document. Later calls return the cached maps, so the same source is
		/// never merged twice.
		/// </summary>
		public DocumentCopyResources getDocumentResources(WWDocument otherDoc) {
			// Map<Document, DocumentCopyResources>
			if (_otherDocResources == null) {
				_otherDocResources = new Hashtable();
			}
			DocumentCopyResources mapping = (DocumentCopyResources) _otherDocResources[otherDoc];
			if (mapping == null) {
				IDictionary<int, short?> styleMap = mergeStyles(otherDoc);
				IDictionary<int, int?> listMap = mergeListTables(otherDoc);
				Hashtable fontMap = mergeFonts(otherDoc);
				mapping = new DocumentCopyResources(listMap, styleMap, fontMap);
				_otherDocResources[otherDoc] = mapping;
			}
			return mapping;
		}

		public string getVariable(string name) {
			// Reads through the variables table's indexer and returns null only when that table is
			// absent.
			if (documentVariables != null) {
				return documentVariables[name];
			}
			return null;
		}

		public void setVariable(string name, string val) {
			if (documentVariables != null) {
				documentVariables[name] = val;
			}
		}

		/// <summary>
		/// Clear the watermark information from the _mainTextboxes, _mainTbkds, headerFooterShapes.
		/// </summary>
		public void clearWatermarkInfo() {
			// Each watermark shape's position is stored relative to the header/footer
			// sub-document, so HeaderFooterStart is added to get a document CP; 12 + 3000 gives
			// 3012. The one anchor character there is deleted through the normal edit path, then
			// the shape node is removed. Expects _watermark to be set.
			FSPANode[] arrWatermarkShapeNodes = _watermark.Shapes;
			if (arrWatermarkShapeNodes != null) {
				for (int i = 0; i < arrWatermarkShapeNodes.Length; i++) {
					int cp = arrWatermarkShapeNodes[i].Start + subDocumentTable.HeaderFooterStart;
					ElementModel element = new ElementModel(cp, cp + 1, this, 2, 0);
					element.delete();
					headerFooterShapes.remove(arrWatermarkShapeNodes[i]);
				}
			}
		}

		public void updateWatermarkInfo() {
			// New shape IDs are reserved from the drawing group before the old anchors are
			// removed. For section i, the Even, Odd and FirstPage headers each get a new anchor
			// character at their start and a shape entry using IDs at 3i, 3i+1 and 3i+2; with two
			// sections, section 1 uses entries 3, 4 and 5.
			WatermarkInfo wkInfo = _watermark.WatermarkInfo;
			// suppose we have N sections, then we have 3N shape groups
			// thus we need 3N ShapeIDs
			int numNewIDsNeeded = _sections.Count * 3;
			int[] shapeIDs = _dggInfo.setWatermark(wkInfo, numNewIDsNeeded);
			clearWatermarkInfo();
			int height = wkInfo.Height;
			int width = wkInfo.Width;
			int flags = wkInfo.Flags;
			SectionModel[] sections = Sections;
			for (int i = 0; i < sections.Length; i++) {
				ElementModel hd = sections[i].getHeaderInternal(Section.HeaderFooterType.Even);
				CharacterRunModel hdPrg = hd.insertTextBefore(Convert.ToString((char) 0x08), mNewRun);
				hdPrg.FcPic = 0;
				hdPrg.setSpecialCharacter(true);
				hdPrg.NoProofChecking = true;
				FileShapeAddress fsa = new FileShapeAddress();
				fsa.XaRight = width;
				fsa.YaBottom = height;
				fsa.Info = flags;
				fsa.ShapeID = shapeIDs[i * 3];
				// The shape entry stores the anchor's span relative to the header/footer
				// sub-document start, the same form that clearWatermarkInfo converts back.
				headerFooterShapes.insertProperty(new FSPANode(hdPrg.StartInternal - subDocumentTable.HeaderFooterStart, hdPrg.EndInternal - subDocumentTable.HeaderFooterStart, fsa));

				hd = sections[i].getHeaderInternal(Section.HeaderFooterType.Odd);
				hdPrg = hd.insertTextBefore(Convert.ToString((char) 0x08), mNewRun);
				hdPrg.FcPic = 0;
				hdPrg.setSpecialCharacter(true);
				hdPrg.NoProofChecking = true;
				fsa = new FileShapeAddress();
				fsa.XaRight = width;
				fsa.YaBottom = height;
				fsa.Info = flags;
				fsa.ShapeID = shapeIDs[i * 3 + 1];
				headerFooterShapes.insertProperty(new FSPANode(hdPrg.StartInternal - subDocumentTable.HeaderFooterStart, hdPrg.EndInternal - subDocumentTable.HeaderFooterStart, fsa));

				hd = sections[i].getHeaderInternal(Section.HeaderFooterType.FirstPage);
				hdPrg = hd.insertTextBefore(Convert.ToString((char) 0x08), mNewRun);
				hdPrg.FcPic = 0;
				hdPrg.setSpecialCharacter(true);
				hdPrg.NoProofChecking = true;
				fsa = new FileShapeAddress();
				fsa.XaRight = width;
				fsa.YaBottom = height;
				fsa.Info = flags;
				fsa.ShapeID = shapeIDs[i * 3 + 2];
				headerFooterShapes.insertProperty(new FSPANode(hdPrg.StartInternal - subDocumentTable.HeaderFooterStart, hdPrg.EndInternal - subDocumentTable.HeaderFooterStart, fsa));
			}
		}

		public string allText() {
			// Covers every sub-document, from CP 0 to TotalDocLength.
			return text(0, subDocumentTable.TotalDocLength);
		}

		/// <summary>
		/// The first min(count, 15) slots are copied only where this sheet's slot is empty, and
		/// they are not added to the map. Every later non-null style goes to the next free slot
		/// from maxBuiltIn upward and is mapped. With slots 15 and 16 taken, source style 15 lands
		/// at 17 and source 16 at 18.
		/// </summary>
		private IDictionary<int, short?> mergeStyles(WWDocument otherDoc) {
			IDictionary<int, short?> styleMap = new Dictionary<int, short?>();
			StyleSheet otherSheet = otherDoc.StyleSheet;
			StyleDescription[] otherDescriptions = otherSheet.StyleDescriptions;
			styleSheet.ensureCapacity(otherDescriptions.Length);
			short maxBuiltIn = (short) System.Math.Min(otherDescriptions.Length, 15);
			for (short i = 0; i < maxBuiltIn; i++) {
				if ((otherDescriptions[i] != null) && (styleSheet.getStyleDescription(i) == null)) {
					StyleDescription sd = (StyleDescription) otherDescriptions[i].Clone();
					styleSheet.setStyleDescription(i, sd);
				}
			}
			short newDocIndex = maxBuiltIn;
			for (short i = maxBuiltIn; i < otherDescriptions.Length; i++) {
				if (otherDescriptions[i] != null) {
					while (styleSheet.getStyleDescription(newDocIndex) != null) {
						newDocIndex++;
						styleSheet.ensureCapacity(newDocIndex + 1);
					}
					StyleDescription sd = (StyleDescription) otherDescriptions[i].Clone();
					styleSheet.setStyleDescription(newDocIndex, sd);
					styleSheet.getStyleDescription(newDocIndex).Index = newDocIndex;
					styleMap[i] = newDocIndex;
				}
			}

			// fix links
			foreach (KeyValuePair<int, short?> entry in styleMap) {
				if (entry.Value != null) {
					StyleDescription tocopy = otherDescriptions[entry.Key];
					StyleDescription newSD = styleSheet.getStyleDescription(entry.Value.Value);
					if (tocopy.BaseStyle != 4095) {
						short? tmpShort;
						if (styleMap.TryGetValue(tocopy.BaseStyle, out tmpShort) && (tmpShort != null)) {
							newSD.BaseStyle = tmpShort.Value;
						} else if (tocopy.BaseStyle < maxBuiltIn) {
							newSD.CHPX = CharacterSprmCompressor.compressCharacterProperty(tocopy.getCHP(), StyleSheet.getStyleDescription(tocopy.BaseStyle).getCHP(), true);
						}
					}
					short? tmpShort_2;
					if (styleMap.TryGetValue(tocopy.NextStyle, out tmpShort_2) && (tmpShort_2 != null)) {
						newSD.NextStyle = tmpShort_2.Value;
					}
				}
			}
			return styleMap;
		}

		private bool compareStyles(StyleDescription existingStyle, StyleDescription description) {
			// Returns false for every pair.
			return false;
		}

		private StyleDescription findStyleWithSameName(string name) {
			// Returns the first style with an equal name, skipping empty slots, or null when none
			// matches.
			StyleDescription[] styles = styleSheet.StyleDescriptions;
			for (int i = 0; i < styles.Length; i++) {
				if (styles[i] != null && name.Equals(styles[i].Name)) {
					return styles[i];
				}
			}
			return null;
		}

		private IDictionary<int, int?> mergeListTables(WWDocument otherDoc) {
			// Source lists are numbered from 1. For each override i + 1, the list data and
			// override are cloned and added, and the source number is mapped to the new one. Any
			// exception ends the loop, and the partial map is returned.
			IDictionary<int, int?> listMap = new Dictionary<int, int?>();
			try {
				ListTables otherLists = otherDoc.listTables;
				for (int i = 0; i < otherLists.OverrideCount; i++) {
					int newListNum = listTables.addList((ListData) otherLists.getListData(i + 1).Clone(), (ListFormatOverride) otherLists.getOverride(i + 1).Clone());
					listMap[i + 1] = newListNum;
				}
			} catch (Exception) {
				// error --> result not so accurate
			}
			return listMap;
		}

		private Hashtable mergeFonts(WWDocument otherDoc) {
			// Maps each source font index, as a boxed int key, to the value addFont returns for
			// that font.
			Hashtable fontMap = new Hashtable();
			FontTable otherTable = otherDoc.FontTable;
			Ffn[] fonts = otherTable.FontNames;
			for (int i = 0; i < fonts.Length; i++) {
				fontMap[i] = fontTable.addFont(fonts[i]);
			}
			return fontMap;
		}

		public ListModel getList(int lfo) {
			// The lfo argument is not consulted; the result is the document's first List element,
			// or null when there is none.
			ListModel list = null;
			ElementModel[] lists = _doc.getElements(Element.Type.List);
			if (lists.Length > 0) {
				list = (ListModel) lists[0];
			}
			return list;
		}

		private string ToDebugStringTextParts() {
			// Dumps the eight sub-document texts in order as UTF-8 hex. Each text spans from one
			// sub-document start to the next, from 0 through 7, and the last one ends at
			// TotalDocLength.
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			string mainText = text(subDocumentTable.getSubDocStart(0), subDocumentTable.getSubDocStart(1));
			sbyte[] utfBytes = SupportClass.ToSByteArray(System.Text.Encoding.UTF8.GetBytes(mainText));
			buf.Append("Main Text: \n" + RalraRa.OfficeWriter.Shared.SAHexDump.hexDump(utfBytes, "    "));
			buf.Append("\n");
			string footnoteText = text(subDocumentTable.getSubDocStart(1), subDocumentTable.getSubDocStart(2));
			utfBytes = SupportClass.ToSByteArray(System.Text.Encoding.UTF8.GetBytes(footnoteText));
			buf.Append("Footnote Text: \n" + RalraRa.OfficeWriter.Shared.SAHexDump.hexDump(utfBytes, "    "));
			buf.Append("\n");
			string hfFootnoteText = text(subDocumentTable.getSubDocStart(2), subDocumentTable.getSubDocStart(3));
			utfBytes = SupportClass.ToSByteArray(System.Text.Encoding.UTF8.GetBytes(hfFootnoteText));
			buf.Append("Header Footnote Text: \n" + RalraRa.OfficeWriter.Shared.SAHexDump.hexDump(utfBytes, "    "));
			buf.Append("\n");
			string macroText = text(subDocumentTable.getSubDocStart(3), subDocumentTable.getSubDocStart(4));
			utfBytes = SupportClass.ToSByteArray(System.Text.Encoding.UTF8.GetBytes(macroText));
			buf.Append("Macro Text: \n" + RalraRa.OfficeWriter.Shared.SAHexDump.hexDump(utfBytes, "    "));
			buf.Append("\n");
			string annotationText = text(subDocumentTable.getSubDocStart(4), subDocumentTable.getSubDocStart(5));
			utfBytes = SupportClass.ToSByteArray(System.Text.Encoding.UTF8.GetBytes(annotationText));
			buf.Append("Annotation Text: \n" + RalraRa.OfficeWriter.Shared.SAHexDump.hexDump(utfBytes, "    "));
			buf.Append("\n");
			string endnoteText = text(subDocumentTable.getSubDocStart(5), subDocumentTable.getSubDocStart(6));
			utfBytes = SupportClass.ToSByteArray(System.Text.Encoding.UTF8.GetBytes(endnoteText));
			buf.Append("Endnote Text: \n" + RalraRa.OfficeWriter.Shared.SAHexDump.hexDump(utfBytes, "    "));
			buf.Append("\n");
			string textboxText = text(subDocumentTable.getSubDocStart(6), subDocumentTable.getSubDocStart(7));
			utfBytes = SupportClass.ToSByteArray(System.Text.Encoding.UTF8.GetBytes(textboxText));
			buf.Append("Textbox Text: \n" + RalraRa.OfficeWriter.Shared.SAHexDump.hexDump(utfBytes, "    "));
			buf.Append("\n");
			string headerTextboxText = text(subDocumentTable.getSubDocStart(7), subDocumentTable.TotalDocLength);
			utfBytes = SupportClass.ToSByteArray(System.Text.Encoding.UTF8.GetBytes(headerTextboxText));
			buf.Append("Header Textbox Text: \n" + RalraRa.OfficeWriter.Shared.SAHexDump.hexDump(utfBytes, "    "));
			buf.Append("\n");
			return buf.ToString();
		}

		private FSPANode cloneFSPANode(FSPANode fspa, int shapeID, int offset) {
			// Copies the shape address with a new shape ID and shifts both ends by offset.
			FileShapeAddress fsaCopy = (FileShapeAddress) fspa.FileShapeAddress.Clone();
			fsaCopy.ShapeID = shapeID;
			FSPANode copyDrawingObjectProps = new FSPANode(fspa.Start + offset, fspa.End + offset, fsaCopy);
			return copyDrawingObjectProps;
		}

		/// <summary>
		/// Finds the source main-document shape anchored exactly at sourceCharacterRunStart, copies
		/// its drawing records into this document's default drawing group under a new shape ID, and
		/// inserts a copy of its anchor shifted by offset. It returns the source's node rather than
		/// the copy, or null when no shape starts there.
		/// </summary>
		public FSPANode addDrawingObjectFromDocument(WWDocument document, int sourceCharacterRunStart, int offset, DocumentCopyResources res) {
			// create a _dggInfo class if one isn't already present
			initDggInfo();

			// hydrate the default document group
			this.DggInfo.hydrateDefaultDg();

			// get all the properties
			IList<GenericPropertyNode> shapes = document.mainDocumentShapes.Properties;
			for (int i = 0; i < shapes.Count; i++) {
				GenericPropertyNode shapeNode = shapes[i];
				if (shapeNode.Start == sourceCharacterRunStart) {
					// found it!
					FileShapeAddress shapeData = ((FSPANode) shapeNode).FileShapeAddress;
					DggInfo sourceDggInfo = document._dggInfo;
					int newShapeID = 0;
					int oldShapeID = shapeData.ShapeID;
					EscherContainerRecord oldShapeGroup = sourceDggInfo.findShapeGroupByID(shapeData.ShapeID);
					EscherOptRecord opt = oldShapeGroup.OptRecord;
					EscherSimpleProperty pid = null;

					EscherContainerRecord defaultShapeGroup = this.DggInfo.DefaultShapeGroup;
					EscherContainerRecord sourceSpgrShapeGroup = sourceDggInfo.findSpgrGroupByID(oldShapeID);

					// Three cases follow. A shape whose options carry property 16644 is copied
					// together with its blip; a shape found in a group is copied with the whole
					// group; anything else is copied as a single shape.
					if (opt != null) {
						pid = (EscherSimpleProperty) opt.getEscherPropertyByID(16644);
					}
					if ((opt != null) && (pid != null)) {
						// set the newShapeID
						int blipID = pid.PropertyValue;
						// get the blip record
						EscherBSERecord blip = sourceDggInfo.getBSERecord(blipID - 1);
						// add the shape -- inserts a POB and an SPA PLC
						EscherContainerRecord defaultGroup = this.DggInfo.DefaultShapeGroup;
						// The blip is read from BSE entry blipID - 1, so blip ID 3 uses entry 2.
						newShapeID = _dggInfo.createShape(oldShapeGroup, blip, opt, defaultGroup);
					} else if (sourceSpgrShapeGroup != null) {
						// start picture frame or textbox
						// pass in the id as well
						// This method also takes care of adding the blip properties
						IList<object[]> results = this.DggInfo.addExistingShapeGroup(sourceSpgrShapeGroup, oldShapeID);
						// Each result pairs an {old ID, new ID} array with the copied group. The
						// new ID of the requested shape is picked out and stays 0 if that shape is
						// not listed.
						foreach (object[] result in results) {
							int[] shapeIDs = (int[]) result[0];
							if (shapeIDs[0] == oldShapeID) {
								newShapeID = shapeIDs[1];
								break;
							}
						}
						// The groups are processed last to first. Shape-ID properties are updated
						// when the source shape has its own shape record, and any attached textbox
						// is copied.
						List<object[]> reverse = new List<object[]>(results);
						reverse.Reverse();
						foreach (var oldAndNewShapeIDAndOldAndNewShapeGroupInTuple in reverse) {
							int[] oldAndNewShapeIDs = (int[]) oldAndNewShapeIDAndOldAndNewShapeGroupInTuple[0];
							int currentOldShapeID = oldAndNewShapeIDs[0];
							int currentNewShapeID = oldAndNewShapeIDs[1];
							EscherContainerRecord currentGroupToCopy = (EscherContainerRecord) oldAndNewShapeIDAndOldAndNewShapeGroupInTuple[1];
							if (oldShapeGroup.SpRecord != null) {
								DggInfo.updateShapeIdProperties(currentGroupToCopy, currentOldShapeID, currentNewShapeID);
							}
							// textboxes need to be dealt with.
							addTextboxAndUpdateID(document, sourceCharacterRunStart, currentOldShapeID, currentNewShapeID, currentGroupToCopy, res);
						}
						this.DggInfo.addSolvers(sourceDggInfo, results);
					} else {
						// it's a single shape
						this.DggInfo.incrementShapeID();
						// The new ID is the drawing's last shape ID, read after incrementing it.
						newShapeID = this.DggInfo.DefaultDg.LastMSOSPID;
						EscherContainerRecord currentGroup = this.DggInfo.addExistingShape(oldShapeGroup, newShapeID, defaultShapeGroup);
						if (oldShapeGroup.SpRecord != null) {
							int oldShapeId = oldShapeGroup.SpRecord.ShapeId;
							DggInfo.updateShapeIdProperties(currentGroup, oldShapeId, newShapeID);
						}
						addTextboxAndUpdateID(document, sourceCharacterRunStart, oldShapeID, newShapeID, currentGroup, res);
					}
					// The copied anchor keeps the source span shifted by offset and carries the
					// new shape ID.
					FSPANode copyDrawingObjectProps = cloneFSPANode((FSPANode) shapeNode, newShapeID, offset);
					mainDocumentShapes.insertProperty(copyDrawingObjectProps);
					return (FSPANode) shapeNode;
				}
			}
			return null;
		}

		private void addTextboxAndUpdateID(WWDocument document, int sourceCharacterRunStart, int oldShapeID, int newShapeID, EscherContainerRecord newShapeGroup, DocumentCopyResources res) {
			// The next textbox ID is read before the textbox is added, so that the group links to
			// the textbox created by this call.
			int nextTextboxID = _mainTextboxes.NextTextboxID;
			this.Document.addTextboxFromDocument(document, sourceCharacterRunStart, oldShapeID, newShapeID, res);
			this.DggInfo.updateTextboxID(newShapeGroup, nextTextboxID);
		}

		private void initDggInfo() {
			if (_dggInfo == null) {
				_dggInfo = new DggInfo();
			}
		}

		/// <summary>
		/// Copies the first source textbox story whose shape ID is oldShapeId. Its absolute CPs are
		/// the node positions plus the source textbox sub-document start. Character runs and
		/// paragraphs overlapping that span are collected with a half-open test, so a run ending
		/// exactly at textboxStart is excluded.
		/// </summary>
		public FTXBXSNode addTextboxFromDocument(WWDocument document, int characterRunStart, int oldShapeId, int newShapeId, DocumentCopyResources res) {
			IList<GenericPropertyNode> textboxNodes = document._mainTextboxes.Properties;
			foreach (FTXBXSNode textboxNode in textboxNodes) {
				FileTextboxStory textboxProperty = (FileTextboxStory) textboxNode.FileTextboxStory;
				if (textboxProperty.ShapeId == oldShapeId) {
					int subDocStart = document.SubDocTable.getSubDocStart((int) SubDocumentTable.TEXTBOX);
					int textboxStart = subDocStart + textboxNode.Start;
					int textboxEnd = subDocStart + textboxNode.End;
					string text = document.text(textboxStart, textboxEnd);
					IList<CharacterRunModel> characterRuns = new List<CharacterRunModel>();
					for (int i = 0; i < document.CharacterTable.TextRuns.Count; i++) {
						CharacterRunModel textboxCharacterRun = document.getCharacterRun(i);
						if (textboxCharacterRun.StartInternal < textboxEnd && textboxCharacterRun.EndInternal > textboxStart) {
							characterRuns.Add(textboxCharacterRun);
						}
					}
					IList<ParagraphModel> paragraphRuns = new List<ParagraphModel>();
					for (int i = 0; i < document.ParagraphTable.Paragraphs.Count; i++) {
						ParagraphModel textboxPara = document.getParagraph(i);
						if (textboxPara.StartInternal < textboxEnd && textboxPara.EndInternal > textboxStart) {
							paragraphRuns.Add(textboxPara);
						}
					}
					FTXBXSNode newTextboxNode = this.Document.insertTextboxTextAtEnd(text, characterRuns, paragraphRuns, textboxStart, textboxEnd, res);
					// The new story is inserted, followed by a Tbkd entry with the same CP span
					// and the story's index. Each plex's terminator is refreshed after its insert.
					newTextboxNode.FileTextboxStory.ShapeId = newShapeId;
					_mainTextboxes.insertProperty(newTextboxNode);
					int topCp = newTextboxNode.Start;
					int bottomCp = newTextboxNode.End;
					_mainTextboxes.updateTerminator();
					Tbkd mainTbkdData = new Tbkd();
					mainTbkdData.Itxbxs = _mainTextboxes.getIndexOfNode(newTextboxNode);
					TbkdNode mainTbkdNode = new TbkdNode(topCp, bottomCp, mainTbkdData);
					_mainTbkds.insertProperty(mainTbkdNode);
					_mainTbkds.updateTerminator();
					return newTextboxNode;
				}
			}
			return null;
		}

		/// <summary>
		/// Node positions are relative to this document's textbox sub-document. The end is one past
		/// the last inserted run's end and the start is clamped at 0; with the sub-document at 500
		/// and runs from 520 to 540, the node spans 20 to 41. Expects at least one inserted run.
		/// </summary>
		private FTXBXSNode insertTextboxTextAtEnd(string text, IList<CharacterRunModel> characterRuns, IList<ParagraphModel> paragraphRuns, int textboxStart, int textboxEnd, DocumentCopyResources res) {
			IList<CharacterRunModel> insertedCharacterRuns = insertTextboxTextAfter(text, characterRuns, paragraphRuns, textboxStart, textboxEnd, res);
			int subDocStart = subDocumentTable.getSubDocStart((int) SubDocumentTable.TEXTBOX);
			int firstRunStart = insertedCharacterRuns[0].StartInternal - subDocStart;
			int lastRunEnd = insertedCharacterRuns[insertedCharacterRuns.Count - 1].EndInternal - subDocStart + 1;
			if (firstRunStart < 0) {
				firstRunStart = 0;
			}
			FileTextboxStory textboxProperty = new FileTextboxStory();
			FTXBXSNode newTextboxNode = new FTXBXSNode(firstRunStart, lastRunEnd, textboxProperty);
			textboxProperty.Reusable = false;
			textboxProperty.CTxbx = 1;
			textboxProperty.ItxbxDest = -1;
			return newTextboxNode;
		}

		/// <summary>
		/// For each new node, the first existing shape whose start minus length and offset equals
		/// the new node's start is moved back by length. With length 3, offset 10 and a new start
		/// of 5, an existing shape at 18 moves to 15. At most one existing node moves per new node.
		/// </summary>
		public void adjustNewlyInsertedFSPANodes(IList<FSPANode> newFSPANodes, int length, int offset) {
			// adjust only the new property node
			foreach (FSPANode newDrawingObjectPropertyNode in newFSPANodes) {
				// compare it to the old set
				foreach (GenericPropertyNode existingDrawingObjectPropertyNode in mainDocumentShapes.Properties) {
					if (existingDrawingObjectPropertyNode.Start - length - offset == newDrawingObjectPropertyNode.Start) {
						existingDrawingObjectPropertyNode.Start = existingDrawingObjectPropertyNode.Start - length;
						// don't need to worry about end because it should
						// be equal to start in this case
						existingDrawingObjectPropertyNode.End = existingDrawingObjectPropertyNode.End - length;
						break;
					}
				}
			}
		}

		internal void Append(WWDocument other) {
			// The lengths passed to insert are the current end positions of text, paragraphs,
			// sections and character runs, with the last three reduced by one. The character at
			// pos is set to U+000C before the insertion.
			initAll();
			int otherLen = _end;
			int otherParLen = _parEnd - 1;
			int otherSectLen = _sectionEnd - 1;
			int otherCharPropLen = _charEnd - 1;
			// there is always space to insert at the very end of the document, because
			// of the terminating character. but we do actually want to overwrite
			// that character if we're inserting at the end.
			int pos = _end;
			if (pos == _doc.EndInternal) {
				pos--;
			}
			textPieceTable[pos] = '\u000C';
			insert(other, otherLen, otherParLen, otherSectLen, otherCharPropLen, false, false, true);
		}

		/// <summary>
		/// Maps a source document's style, list and font indices to their indices in this document.
		/// getDocumentResources builds it once per source document.
		/// </summary>
		public sealed class DocumentCopyResources {
			private readonly Hashtable _fontMap;
			private readonly IDictionary<int, int?> _listMap;
			private readonly IDictionary<int, short?> _styleMap;

			public DocumentCopyResources(IDictionary<int, int?> listMap, IDictionary<int, short?> styleMap, Hashtable fontMap) {
				this._listMap = listMap;
				this._styleMap = styleMap;
				this._fontMap = fontMap;
			}

			public Hashtable FontMap {
				get { return _fontMap; }
			}

			public IDictionary<int, int?> ListMap {
				get { return _listMap; }
			}

			public IDictionary<int, short?> StyleMap {
				get { return _styleMap; }
			}
		}
		#endregion
	}
}
