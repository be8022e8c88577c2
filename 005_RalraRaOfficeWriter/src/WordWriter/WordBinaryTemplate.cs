using System.Collections.Generic;
using System.IO;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary>
	/// Word template over a binary .doc (Word 97 and later). Open reads the streams and finds the
	/// markers; Process fills them, appends the new text after the end of the WordDocument stream and
	/// points the piece table, formats and CP tables at it; Save writes the patched streams into a
	/// new compound file with every other stream copied.
	/// </summary>
	internal sealed class WordBinaryTemplate : IWordTemplate
	{
		private const string MAIN_STREAM = "WordDocument";
		private const string DATA_STREAM = "Data";

		private readonly WordWriterPropertyBag mPropertyBag;
		private ReadOnlyStorage mStorage;
		private string mContentType = "application/msword";
		private string mTableStreamName;
		private StreamNavigator mMainNav;
		private StreamNavigator mTableNav;
		private MemoryStream mDataStream;
		private WordRecordFIB mFIB;
		private TemplateDocument mDoc;
		private BuildableRecordCLX mCLX;
		private PieceTableLookup mLookup;
		private MarkerMap mMarkers;
		private ImageStorage mImages;
		private BookmarkFieldCollection mBookmarkFields;
		private bool mProcessed;

		/// <summary>
		/// aStorage is the compound file of the template when it has been opened already (as
		/// XmlTemplate.IsDocx does); otherwise Open reads it from the stream.
		/// </summary>
		internal WordBinaryTemplate(WordWriterPropertyBag aPropertyBag, ReadOnlyStorage aStorage)
		{
			mPropertyBag = aPropertyBag;
			mStorage = aStorage;
		}

		public WordWriterPropertyBag PropertyBag
		{
			get { return mPropertyBag; }
		}

		public string SaveExtension
		{
			get { return "doc"; }
		}

		public string ContentType
		{
			get { return mContentType; }
			set { mContentType = value; }
		}

		public string[] Bookmarks
		{
			get { return mBookmarkFields.BookmarkNames; }
		}

		/// <summary>
		/// Repeat blocks of a .doc may not nest (RepeatBlocksStorage rejects them).
		/// </summary>
		public bool SupportsNestedBookmarks
		{
			get { return false; }
		}

		public string[] GetFieldMarkers()
		{
			return mBookmarkFields.getFields();
		}

		public string[] GetFieldMarkers(string bookmark)
		{
			if (mBookmarkFields.getEmbeddedMapForBookmark(bookmark) == null)
			{
				return new string[0];
			}
			return mBookmarkFields.getFields(bookmark);
		}

		public void Open(Stream stream, bool closeOnFinish)
		{
			try
			{
				if (mStorage == null)
				{
					mStorage = StorageFactory.getCompoundFile(stream, true, RootProperty.NULL_CLASSID).ReadOnlyStorage;
				}
				mMainNav = new StreamNavigator(readStream(MAIN_STREAM));
				mFIB = new WordRecordFIB();
				mMainNav.Position = 0;
				mFIB.read(mMainNav);
				mTableStreamName = mFIB.TableStreamName;
				mTableNav = new StreamNavigator(readStream(mTableStreamName));
				mDataStream = mStorage.HasStream(DATA_STREAM) ? readStream(DATA_STREAM) : null;
			}
			finally
			{
				if (closeOnFinish)
				{
					stream.Close();
				}
			}

			mDoc = new TemplateDocument(mMainNav, mTableNav, mFIB);
			mDoc.init();
			mCLX = new BuildableRecordCLX((int) mFIB.ClxSize, mTableNav.InputStream, mFIB.ClxOffset);
			mLookup = new PieceTableLookup(mCLX, mMainNav);
			mImages = new ImageStorage(mDataStream == null ? 0 : (int) mDataStream.Length);
			mMarkers = new MarkerMap(new ComplexProcessor(), mImages, mDataStream,
			                         (CharacterFormat) mDoc.m_Formats[TemplateDocument.FORMAT_CHAR], mLookup,
			                         mPropertyBag.DataSourceSeparator, mPropertyBag.EnableNextFields,
			                         mPropertyBag.UpdateIfFields, mPropertyBag.PreserveFields);
			foreach (SubDocument subDoc in mDoc.m_SubDocs)
			{
				if (subDoc != null && subDoc.RecordFLD != null && subDoc.RecordFLD.NumCPs > 0)
				{
					mMarkers.add(subDoc.RecordFLD, mDoc);
				}
			}
			mBookmarkFields = new BookmarkFieldCollection(
				new MSWordMailMergeBookmarkAnalyzer(mFIB, mTableNav.InputStream, false), mMarkers);
		}

		private MemoryStream readStream(string aName)
		{
			MemoryStream copy = new MemoryStream();
			SupportClass.CopyStream(mStorage.openStream(aName).Stream, copy);
			copy.Position = 0;
			return copy;
		}

		public void Process(bool useGlobalBookmark, WordTemplateData wordTemplateData)
		{
			BookmarkAnalyzer analyzer = new MSWordMailMergeBookmarkAnalyzer(mFIB, mTableNav.InputStream, useGlobalBookmark);

			// Merge and NEXT fields become plain text, so their field descriptors go.
			if (!mPropertyBag.PreserveFields)
			{
				foreach (SubDocument subDoc in mDoc.m_SubDocs)
				{
					if (subDoc != null && subDoc.RecordFLD != null && subDoc.RecordFLD.NumCPs > 0)
					{
						subDoc.RecordFLD.removeAllMergeFieldsFields();
					}
				}
			}

			RepeatBlocksStorage ranges = wordTemplateData.RangeStorage;
			ranges.populateRanges(analyzer);
			mMarkers.add(new BookmarkFieldCollection(analyzer, mMarkers), ranges, mDoc);

			foreach (MarkerBase marker in mMarkers)
			{
				marker.setData(null, null, wordTemplateData.DataSource, mPropertyBag);
			}

			// The new strings go after the end of the main stream, in CP order; a marker inside one
			// already written (the fields of an IF) is part of that one's text.
			List<MarkerBase> markers = new List<MarkerBase>();
			foreach (MarkerBase marker in mMarkers)
			{
				markers.Add(marker);
			}
			markers.Sort((a, b) => a.m_ToReplaceCP.CompareTo(b.m_ToReplaceCP));
			BuildableStringTable strings = new BuildableStringTable((int) mMainNav.End, true);
			strings.subscribeToEvents(mCLX);
			strings.subscribeToEvents(mDoc);
			int writtenTo = -1;
			foreach (MarkerBase marker in markers)
			{
				if (marker.m_ToReplaceCP < writtenTo)
				{
					continue;
				}
				strings.add(marker, mLookup);
				writtenTo = marker.m_ToReplaceCP + marker.m_ToReplaceLength;
			}
			strings.appendPaddingChunk();
			mMainNav.addLast(strings);

			mDoc.update(new PieceTableLookup(mCLX, mMainNav));
			// update clears the FIB's old piece table entry; the rebuilt one is appended.
			WordRecordCLX clx = mCLX.buildWordRecordCLX();
			mFIB.ClxSize = clx.getRecSize();
			mFIB.ClxOffset = mTableNav.addLast(clx);
			mMainNav.add(0, mFIB);
			mProcessed = true;
		}

		public void Save(Stream stream)
		{
			if (!mProcessed)
			{
				throw new SAException(StringResource.MustCallProcessFirst);
			}
			MemoryStream main = new MemoryStream();
			mMainNav.writeTo(main);
			MemoryStream table = new MemoryStream();
			mTableNav.writeTo(table);
			MemoryStream data = null;
			if (mDataStream != null || !mImages.IsEmpty)
			{
				data = new MemoryStream();
				if (mDataStream != null)
				{
					mDataStream.WriteTo(data);
				}
				mImages.writeTo(data);
			}

			CompoundFile cfile = StorageFactory.getCompoundFile(stream, false, RootProperty.WORD_CLASSID);
			Storage storage = cfile.Storage;
			storage.createStream(MAIN_STREAM, rewound(main));
			storage.createStream(mTableStreamName, rewound(table));
			if (data != null)
			{
				storage.createStream(DATA_STREAM, rewound(data));
			}
			string[] written = { MAIN_STREAM, mTableStreamName, DATA_STREAM };
			mStorage.copyTo(SupportClass.PrependStrings(written, "\\\\Root Entry\\"), storage);
			cfile.close();
		}

		private static MemoryStream rewound(MemoryStream aStream)
		{
			aStream.Position = 0;
			return aStream;
		}
	}
}
