/*
 * Reads and rebuilds the summary and document summary property sets of a compound storage, and
 * writes them back. SummaryInfo opens property sets 0 and 1 of the storage and exposes three
 * sections: section 0 of the first set, and sections 0 and 1 of the second, the last holding
 * user-defined properties. A SummaryInfoSection is either parsed from a byte buffer or built empty
 * for a given kind. Parsing reads the section header, checks offsets and lengths, works out the
 * section's kind from its class id, and derives each property's length from the gap to the next
 * one. Before writing, calcOffsets lays the properties out again; write then emits the length, the
 * count, the header entries, the values and padding to a 4-byte boundary.
 */
using System;

namespace RalraRa.OfficeWriter.Shared
{
	/// <summary>
	/// Update summary/document summary info
	/// </summary>
	/// <param name="aStorage">storage object</param>
	internal sealed class SummaryInfo
	{
		/// <summary>
		/// Property set 0 of the storage supplies the summary information section, and property set
		/// 1 supplies the document summary and user-defined sections.
		/// </summary>
		public SummaryInfo(ReadOnlyStorage aStorage)
		{
			mSummaryInfo = new PropertySet(aStorage, 0);
			mDocSummaryInfo = new PropertySet(aStorage, 1);
		}

		// property names (must lie w/in range 2-19 for SummaryInfo)
		public const int CODE_PAGE = 1;
		public const int TITLE = 2;
		public const int SUBJECT = 3;
		public const int AUTHOR = 4;
		public const int KEYWORDS = 5;
		public const int COMMENTS = 6;
		public const int TEMPLATE = 7;
		public const int LAST_AUTHOR = 8;
		public const int REVISION_NUMBER = 9;
		public const int EDIT_TIME = 10;
		public const int LAST_PRINTED_DATE = 11;
		public const int CREATED_DATE = 12;
		public const int LAST_SAVED_DATE = 13;
		public const int PAGE_COUNT = 14;
		public const int WORD_COUNT = 15;
		public const int CHARACTER_COUNT = 16;
		public const int THUMBNAIL = 17;
		public const int APPLICATION = 18;
		public const int DOCUMENT_SECURITY = 19;

		// property names (must lie w/in range 1-16 for DocumentSummaryInfo)
		public const int CATEGORY = 2;
		public const int PRESENTATION_TARGET = 3;
		public const int BYTES = 4;
		public const int LINES = 5;
		public const int PARAGRAPHS = 6;
		public const int SLIDES = 7;
		public const int NOTES = 8;
		public const int HIDDEN_SLIDES = 9;
		public const int MM_CLIPS = 10;
		public const int SCALE_CROP = 11;
		public const int HEADING_PAIRS = 12;
		public const int TITLES_OF_PARTS = 13;
		public const int MANAGER = 14;
		public const int COMPANY = 15;
		public const int LINKS_UP_TO_DATE = 16;
		/// <summary>
		/// These ids have the high bit set, and parseHeader does not let them raise the highest id
		/// used to number new custom properties.
		/// </summary>
		public const int LOCALE = unchecked((int) 0x80000000);


		public const int MODIFY_TIME = unchecked((int) 0x80000001);
		public const int SECURITY = unchecked((int) 0x80000002);

		public SummaryInfoSection SummaryInformationSection
		{
			get { return mSummaryInfo.getSection(0); }
		}

		public SummaryInfoSection DocumentSummaryInfoSection
		{
			get { return mDocSummaryInfo.getSection(0); }
		}

		public SummaryInfoSection UserPropertiesSection
		{
			get { return mDocSummaryInfo.getSection(1); }
		}

		/// <summary>
		/// Total over all three sections; each section counts every property in its dictionary,
		/// including the code page and, in a custom section, the name map at id 0.
		/// </summary>
		public int PropertyCount
		{
			get
			{
				return DocumentSummaryInfoSection.PropertyCount
					   + SummaryInformationSection.PropertyCount
					   + UserPropertiesSection.PropertyCount;
			}
		}

		/// <summary>
		/// Each property set writes itself to the target storage, the summary set first.
		/// </summary>
		public void write(Storage aStorage)
		{
			mSummaryInfo.write(aStorage);
			mDocSummaryInfo.write(aStorage);
		}

		/// <summary>
		/// After clear, each getProperty call recreates the id as a built-in property with its
		/// default value, which is then overwritten: code page 1252 in every section, and the
		/// current local time for the created and last-saved dates.
		/// </summary>
		public void restoreDefaults()
		{
			clear();
			mSummaryInfo.getSection(0).getProperty(CODE_PAGE).Value = (short) 1252;
			mSummaryInfo.getSection(0).getProperty(CREATED_DATE).Value = DateTime.Now;
			mSummaryInfo.getSection(0).getProperty(LAST_SAVED_DATE).Value = DateTime.Now;

			mDocSummaryInfo.getSection(0).getProperty(CODE_PAGE).Value = (short) 1252;
			mDocSummaryInfo.getSection(1).getProperty(CODE_PAGE).Value = (short) 1252;
		}

		public void clear()
		{
			mSummaryInfo.clear();
			mDocSummaryInfo.clear();
		}

		/// <summary>
		/// The document summary list is checked before the summary list, so a name known to both
		/// resolves to the document summary section; any name known to neither is treated as a
		/// user-defined property.
		/// </summary>
		public SummaryInfoSection findPropertySetForPropertyName(string aName)
		{
			if (InfoProperty.belongsToDocumentSummary(aName))
				return DocumentSummaryInfoSection;
			if (InfoProperty.belongsToSummaryInfo(aName))
				return SummaryInformationSection;
			return UserPropertiesSection;
		}

		private readonly PropertySet mSummaryInfo;
		private readonly PropertySet mDocSummaryInfo;

	}

	/// <summary>
	/// Update summary/document summary info
	/// </summary>
	/// <param name="aBuf">buffer, beginning at start of section</param>
	/// <param name="aOffset">byte-offset to start of section</param>
	internal sealed class SummaryInfoSection
	{
		/// <summary>
		/// Id of the property whose value maps custom property names to their numeric ids.
		/// </summary>
		private const long PROPERTY_ID_NAMEIDS = 0;

		/// <summary>
		/// Builds an empty section: 0 is summary, 1 is document summary, 2 is user-defined, and any
		/// other value throws. Every kind starts with a code page property of 1252, and the
		/// user-defined kind also starts with an empty name map at id 0. mMaxId starts at 1, so the
		/// first custom property created gets id 2.
		/// </summary>
		internal SummaryInfoSection(int aSectionType)
		{
			switch (aSectionType)
			{
				case 0: // summary information
					mClsid = new ClassID(SUMMARY_CLSID_INFILE, 0);
					break;

				case 1: // document summary information
					mIsDocumentSummary = true;
					mClsid = new ClassID(DOCUMENT_SUMMARY_CLSID_INFILE, 0);
					break;

				case 2: // user-defined properties
					mIsCustomProperties = true;
					mClsid = new ClassID(CUSTOM_PROPERTIES_CLSID_INFILE, 0);
					InfoProperty nameIds = new InfoProperty(PROPERTY_ID_NAMEIDS, null, 0);
					nameIds.Value = new System.Collections.Hashtable();
					mProperties[PROPERTY_ID_NAMEIDS] = nameIds;
					break;

				default:
					throw new ArgumentException("Invalid section type specified");
			}

			long codePageId = SummaryInfo.CODE_PAGE;
			InfoProperty codePage = new InfoProperty(codePageId, null, 0);
			codePage.Value = (short) 1252;
			mProperties[codePageId] = codePage;

			mMaxId = SummaryInfo.CODE_PAGE;
		}

		/// <summary>
		/// Parses one section from a property set buffer. aOffset points at the section's entry, a
		/// class id followed by a 4-byte offset measured from the start of the buffer.
		/// </summary>
		internal SummaryInfoSection(sbyte[] aBuf, long aOffset)
		{
			mBuf = aBuf;

			// 20-byte section header: clsid, byte-offset to section, length of section 
			int pos = (int) aOffset;
			mClsid = new ClassID(mBuf, pos);
			pos += 16;

			mOffset = LittleEndianHelper.readIntU(mBuf, pos);
			// The section's own 8-byte length and count must fit inside the buffer.
			if (mOffset < 0 || mOffset + 8 > mBuf.Length)
				throw new ArgumentException("Section offset lies outside the property set stream");
			pos = (int) mOffset;
			mLength = LittleEndianHelper.readIntU(mBuf, pos);
			if (mLength < 8 || mOffset + mLength > mBuf.Length)
				throw new ArgumentException("Section length lies outside the property set stream");
			pos += 4;

			// number of properties in section
			int propCount = (int) LittleEndianHelper.readIntU(mBuf, pos);
			pos += 4;
			// Each property entry takes 8 bytes after the 8-byte section header, so a section
			// length of 40 allows at most 4 properties.
			if (propCount > (mLength - 8) / 8)
				throw new ArgumentException("Property count exceeds the section length");

			// determine type of section information
			sbyte[] clsid_bytes = mClsid.Bytes;

			// The class id is compared byte by byte, first with the document summary id and then
			// with the custom properties id; a section matching neither is treated as summary
			// information.
			mIsDocumentSummary = true;
			for (int i = 0; i < 16; i++)
			{
				if (clsid_bytes[i] != DOCUMENT_SUMMARY_CLSID[i])
				{
					mIsDocumentSummary = false;
					break;
				}
			}

			// user-defined properties
			if (!mIsDocumentSummary)
			{
				mIsCustomProperties = true;
				for (int i = 0; i < 16; i++)
				{
					if (clsid_bytes[i] != CUSTOM_PROPERTIES_CLSID[i])
					{
						mIsCustomProperties = false;
						break;
					}
				}
			}

			// recreate list of properties in section
			if (propCount > 0)
			{
				// parseHeader needs at least one entry, since it indexes the last sorted entry.
				parseHeader(propCount);
			}
		}

		/// <summary>
		/// Reads the id and offset pairs that follow the section header, creates an InfoProperty
		/// for each entry over the buffer, and stores it by id, so a repeated id keeps the later
		/// entry. Lengths are not read from the file. They are derived by sorting the entries by
		/// offset and taking the distance to the next one, with the last entry running to the
		/// section end. For example, offsets 24 and 40 in a 56-byte section give lengths 16 and 16.
		/// </summary>
		private void parseHeader(int aPropCount)
		{
			long pos = mOffset + 8;
			System.Collections.Generic.List<PropEntry> entries = new System.Collections.Generic.List<PropEntry>();

			for (int i = 0; i < aPropCount; i++)
			{
				// read: property id,  position relative to section
				long id = LittleEndianHelper.readIntU(mBuf, (int) pos);
				pos += 4;
				// Ids with the high bit set, such as LOCALE, are kept out of mMaxId, so new custom
				// ids continue from the highest ordinary id.
				if (id > mMaxId && id < 2147483648L)
				{
					mMaxId = id;
				}

				long bytesread = LittleEndianHelper.readIntU(mBuf, (int) pos);
				pos += 4;
				// An offset below 8 would point into the section's own length and count.
				if (bytesread < 8 || bytesread > mLength)
					throw new ArgumentException("Property offset lies outside the section");

				InfoProperty infoProp = new InfoProperty(id, mBuf, mOffset + bytesread);
				PropEntry entry = new PropEntry(bytesread, infoProp);
				entries.Add(entry);

				infoProp.IsFromDocumentSummary = mIsDocumentSummary;
				mProperties[id] = infoProp;
			}

			// calculate lengths & default codepage for properties
			mCodePage = (short) mProperties[SummaryInfo.CODE_PAGE].Value;
			// Sorting by offset puts each property next to the one that follows it in the buffer,
			// whatever order the header listed them in. The code page read just above is then
			// given to every property.
			entries.Sort();

			for (int i = 0; i < entries.Count - 1; i++)
			{
				PropEntry curr = entries[i];
				PropEntry next = entries[i + 1];
				curr.property.Length = (int) (next.offset - curr.offset);
				curr.property.CodePage = mCodePage; // need to do here so
				// names code page can be read
			}

			PropEntry last = entries[entries.Count - 1];
			last.property.Length = (int) (mLength - last.offset);
			last.property.CodePage = mCodePage;
		}
		public bool IsDocumentSummary
		{
			get { return mIsDocumentSummary; }
		}

		public bool IsCustomProperties
		{
			get { return mIsCustomProperties; }
		}

		/// <summary>
		/// Section length rounded up to a multiple of 4, matching the padding that write adds: 37
		/// becomes 40, and 40 stays 40.
		/// </summary>
		public long Length
		{
			get
			{
				int mod = (int) (mLength%4);
				if (mod > 0)
				{
					return mLength + (4 - mod);
				}
				else
				{
					return mLength;
				}
			}
		}

		public int PropertyCount
		{
			get { return mProperties.Count; }
		}

		//----------------------------------------------
		//	GetProperty(name)
		//
		//	Retrieve a property by name.  If it doesn't
		//	exist, the InfoProperty will be created.
		//----------------------------------------------
		public InfoProperty getProperty(string aName)
		{
			// In a built-in section, a name is first matched against the properties already
			// present, ignoring case, and then looked up as a built-in name. A result of
			// 0xFFFFFFFF means the name is unknown and leads to an exception; a known built-in is
			// created with its default value.
			if (!mIsCustomProperties)
			{
				// non-custom DocumentSummary properties are case-insensitive
				string name_upcase = aName.ToUpper();
				foreach (InfoProperty prop in mProperties.Values)
				{
					if (name_upcase.Equals(prop.Name.ToUpper()))
					{
						return prop;
					}
				}

				// could be a built-in property
				long id = InfoProperty.getBuiltInIdFromName(aName.ToLower(), mIsDocumentSummary);
				if (id != 0xFFFFFFFFL)
				{
					return createProperty(id);
				}
				else
				{
					throw new ArgumentException("Property " + aName + " does not exist or is not a built-in property.");
				}
			}

			// if custom properties and not already allocated, allocate
			// table
			InfoProperty mapInfoProp;
			// Custom names live in a Hashtable stored as the value of property 0, which is
			// recreated if clear removed it. With its default comparer, lookups in it are
			// case-sensitive.
			if (!mProperties.TryGetValue(PROPERTY_ID_NAMEIDS, out mapInfoProp))
			{
				mapInfoProp = createProperty(PROPERTY_ID_NAMEIDS);
				mapInfoProp.Value = new System.Collections.Hashtable();
			}

			System.Collections.Hashtable map = (System.Collections.Hashtable) mapInfoProp.Value;
			long? id2 = (long?) map[aName];
			InfoProperty retInfo = null;
			if (id2.HasValue)
			{
				retInfo = getProperty(id2.Value);
			}

			// property doesn't exist, create it
			if (retInfo == null)
			{
				// A name not in the map gets the next id after mMaxId, an empty string value and
				// the section's code page. It is recorded in the map, so later calls return the
				// same property.
				long id;
				mMaxId = id = mMaxId + 1;
				InfoProperty prop = new InfoProperty(id, null, 0);
				prop.CodePage = mCodePage;
				prop.Value = "";
				mProperties[id] = prop;
				map[aName] = id;
				return prop;
			}
			return retInfo;
		}

		//--------------------------------------------
		//	GetProperty( id )
		//
		//	Retrieve a property by ID.  If it doesn't
		//	exist, the InfoProperty will be created.
		//-------------------------------------------- 
		public InfoProperty getProperty(long aId)
		{
			// Returns the stored property if there is one, otherwise creates a built-in one with
			// its default value; an id that is neither stored nor built-in throws.
			InfoProperty retVal;
			if (mProperties.TryGetValue(aId, out retVal))
			{
				return retVal;
			}
			else if (InfoProperty.IsBuiltInId(aId, mIsDocumentSummary))
			{
				return createProperty(aId);
			}
			else
			{
				throw new ArgumentException("The property for the specified id does not exist and is not an Id for a built-in property.");
			}

		}

		/// <summary>
		/// Writes the 16-byte class id followed by a 4-byte value of mOffset plus 20. The two known
		/// stream types take the signed bytes directly; any other Stream gets them converted to
		/// bytes, and the 4-byte value always goes that way.
		/// </summary>
		public void writeHeader(System.IO.Stream aStr)
		{
			sbyte[] buf8 = new sbyte[16];

			mClsid.write(buf8, 0);
			if (aStr is DocumentOutputStream)
				((DocumentOutputStream)aStr).write(buf8);
			else if (aStr is UnsyncByteArrayOutputStream)
				((UnsyncByteArrayOutputStream)aStr).write(buf8);
			else
			{
				sbyte[] tmpBuf14 = buf8;
				aStr.Write(SupportClass.ToByteArray(tmpBuf14), 0, tmpBuf14.Length);
			}
			LittleEndianHelper.writeIntU(mOffset + 16 + 4, buf8, 0);
			aStr.Write(SupportClass.ToByteArray(buf8), 0, 4);
		}

		/// <summary>
		/// Writes the section as calcOffsets laid it out: length, property count, one header entry
		/// per property, all values, then zero padding to a 4-byte boundary. The header and value
		/// loops walk mProperties.Values in the same order calcOffsets used. Offsets and data
		/// therefore line up only if no property is added or removed in between.
		/// </summary>
		public void write(System.IO.Stream aStr)
		{
			sbyte[] buf8 = new sbyte[4];

			// write length
			LittleEndianHelper.writeIntU(mLength, buf8, 0);
			if (aStr is DocumentOutputStream)
				((DocumentOutputStream)aStr).write(buf8);
			else if (aStr is UnsyncByteArrayOutputStream)
				((UnsyncByteArrayOutputStream)aStr).write(buf8);
			else
			{
				sbyte[] tmpBuf15 = buf8;
				aStr.Write(SupportClass.ToByteArray(tmpBuf15), 0, tmpBuf15.Length);
			}

			// write # of properties
			LittleEndianHelper.writeIntU(PropertyCount, buf8, 0);
			if (aStr is DocumentOutputStream)
				((DocumentOutputStream)aStr).write(buf8);
			else if (aStr is UnsyncByteArrayOutputStream)
				((UnsyncByteArrayOutputStream)aStr).write(buf8);
			else
			{
				sbyte[] tmpBuf16 = buf8;
				aStr.Write(SupportClass.ToByteArray(tmpBuf16), 0, tmpBuf16.Length);
			}

			// write headers
			foreach (InfoProperty currPair in mProperties.Values)
			{
				currPair.writeHeader(aStr);
			}

			// write values
			foreach (InfoProperty currPair in mProperties.Values)
			{
				currPair.write(aStr);
			}

			// padding to ensure 4-byte multiple
			int mod = (int) (mLength%4);
			if (mod > 0)
			{
				sbyte[] padding = new sbyte[4 - mod];
				if (aStr is DocumentOutputStream)
					((DocumentOutputStream)aStr).write(padding);
				else if (aStr is UnsyncByteArrayOutputStream)
					((UnsyncByteArrayOutputStream)aStr).write(padding);
				else
				{
					sbyte[] tmpBuf17 = padding;
					aStr.Write(SupportClass.ToByteArray(tmpBuf17), 0, tmpBuf17.Length);
				}
			}
		}

		//-----------------------------------------------
		//	CalcOffsets()
		//
		//	Recalculates the offsets for each property
		//	and sets the length of this section.
		//-----------------------------------------------
		public void calcOffsets()
		{
			// Values start after the 8-byte length and count plus one 8-byte entry per property,
			// so with 3 properties the first value is at 32. Each later value starts at the
			// previous offset plus that property's length. The final position becomes mLength,
			// which write emits and pads.
			int sectionPos = 8;
			sectionPos += (PropertyCount*8);

			// calculate offsets
			foreach (InfoProperty currPair in mProperties.Values)
			{
				currPair.Offset = sectionPos;
				sectionPos += currPair.Length;
			}

			// update global variables
			mLength = sectionPos;
		}

		/// <summary>
		/// Builds a property holding the built-in default for this id in this kind of section,
		/// marked with the section kind and code page 1252. It is stored under its id, replacing
		/// any property already there.
		/// </summary>
		private InfoProperty createProperty(long aId)
		{
			InfoProperty newInfo = new InfoProperty(aId, null, 0);
			newInfo.Value = InfoProperty.getDefaultValueForBuiltIn((int) aId, mIsDocumentSummary);
			newInfo.IsFromDocumentSummary = mIsDocumentSummary;
			newInfo.CodePage = 1252;
			mProperties[aId] = newInfo;
			return newInfo;
		}

		/// <summary>
		/// Removes every property, including the code page and, in a custom section, the name map;
		/// getProperty recreates them on demand.
		/// </summary>
		public void clear()
		{
			mProperties.Clear();
		}

		/// <summary>
		/// Set by the caller before writeHeader, which derives the written offset from it.
		/// </summary>
		public int Offset
		{
			set { mOffset = value; }
		}

		/// <summary>
		/// Pairs a property with its offset from the section start so that parseHeader can sort
		/// them.
		/// </summary>
		private sealed class PropEntry : IComparable<PropEntry>
		{
			public readonly long offset;
			public readonly InfoProperty property;

			public PropEntry(long aOffset, InfoProperty aProp)
			{
				offset = aOffset;
				property = aProp;
			}

			public int CompareTo(PropEntry other)
			{
				return offset.CompareTo(other.offset);
			}

		}


        private static readonly sbyte[] SUMMARY_CLSID = new sbyte[]{
			(sbyte) -14, (sbyte) -97, (sbyte) -123, (sbyte) -32, (sbyte) 79,
			(sbyte) -7, (sbyte) 16, (sbyte) 104, (sbyte) -85, (sbyte) -111, (sbyte) 8,
			(sbyte) 0, (sbyte) 43, (sbyte) 39, (sbyte) -77, (sbyte) -39};

        /// <summary>
        /// Class ids compared with a parsed section's class id to tell document summary and custom
        /// property sections apart.
        /// </summary>
        private static readonly sbyte[] DOCUMENT_SUMMARY_CLSID = new sbyte[]{
			(sbyte) -43, (sbyte) -51, (sbyte) -43, (sbyte) 2, (sbyte) 46,
			(sbyte) -100, (sbyte) 16, (sbyte) 27, (sbyte) -109, (sbyte) -105, (sbyte) 8,
			(sbyte) 0, (sbyte) 43, (sbyte) 44, (sbyte) -7, (sbyte) -82};
        
        private static readonly sbyte[] CUSTOM_PROPERTIES_CLSID = new sbyte[]{
			(sbyte) -43, (sbyte) -51, (sbyte) -43, (sbyte) 5, (sbyte) 46,
			(sbyte) -100, (sbyte) 16, (sbyte) 27, (sbyte) -109, (sbyte) -105, (sbyte) 8,
			(sbyte) 0, (sbyte) 43, (sbyte) 44, (sbyte) -7, (sbyte) -82};

        /// <summary>
        /// Class ids given to sections built empty by the int constructor.
        /// </summary>
        private static readonly sbyte[] SUMMARY_CLSID_INFILE = new sbyte[]{
			(sbyte) -32, (sbyte) -123, (sbyte) -97, (sbyte) -14, (sbyte) -7,
			(sbyte) 79, (sbyte) 104, (sbyte) 16, (sbyte) -85, (sbyte) -111, (sbyte) 8,
			(sbyte) 0, (sbyte) 43, (sbyte) 39, (sbyte) -77, (sbyte) -39};
        private static readonly sbyte[] DOCUMENT_SUMMARY_CLSID_INFILE = new sbyte[]{
			(sbyte) 2, (sbyte) -43, (sbyte) -51, (sbyte) -43, (sbyte) -100, (sbyte) 46, (sbyte) 27,
			(sbyte) 16, (sbyte) -109, (sbyte) -105, (sbyte) 8, (sbyte) 0, (sbyte) 43, (sbyte) 44, (sbyte) -7,
			(sbyte) -82};
        private static readonly sbyte[] CUSTOM_PROPERTIES_CLSID_INFILE = new sbyte[]{(sbyte) 5,
			(sbyte) -43, (sbyte) -51, (sbyte) -43, (sbyte) -100, (sbyte) 46, (sbyte) 27, (sbyte) 16,
			(sbyte) -109, (sbyte) -105, (sbyte) 8, (sbyte) 0, (sbyte) 43, (sbyte) 44, (sbyte) -7,
			(sbyte) -82};

        private readonly ClassID mClsid;
		private long mOffset;
		private long mLength;
		/// <summary>
		/// Buffer the section was parsed from, passed to each parsed InfoProperty; it is not set
		/// for a section built empty.
		/// </summary>
		private readonly sbyte[] mBuf;
		/// <summary>
		/// Properties keyed by id; the enumeration order of Values drives both calcOffsets and
		/// write.
		/// </summary>
		private readonly System.Collections.Generic.IDictionary<long, InfoProperty> mProperties = new System.Collections.Generic.Dictionary<long, InfoProperty>();
		private readonly bool mIsDocumentSummary;
		private readonly bool mIsCustomProperties;
		/// <summary>
		/// Highest ordinary id seen or assigned; the next custom property gets mMaxId + 1.
		/// </summary>
		private long mMaxId;
		private int mCodePage;
	}
}
