namespace RalraRa.OfficeWriter.Shared;

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// This class represents a property held in the SummaryInformation or
/// DocumentSummaryInformation streams of a Word doc.
/// </summary>
internal sealed class InfoProperty
{
	/// <summary>
	/// Id 0 marks the custom property name dictionary, which is hydrated into a Hashtable of name
	/// to id rather than decoded as a variant.
	/// </summary>
	private readonly long mId;
	private int mType;
	private string mName;
	private object mValue;
	private readonly long mOrigOffset;
	private long mOffset;
	private bool mHydrated;
	private bool mFromDocSum;
	/// <summary>
	/// Raw stream bytes; while not hydrated, the property is written back from this buffer
	/// unchanged, starting at mOrigOffset.
	/// </summary>
	private readonly sbyte[] mBuf;
	private int mCodePage;
	private int mLength;

	private static readonly IDictionary<string, long> mNameToIdMapSummary;
	private static readonly IDictionary<string, long> mNameToIdMapDocSummary;

	public int Length
	{
		get
		{
			// Until hydrated, the length set by the reader is reported as is, so untouched
			// properties keep their stored size.
			if (!mHydrated)
			{
				return mLength;
			}

			// Dictionary size is a 4-byte count, then per entry a 4-byte id, a 4-byte length and
			// the name with a terminating null. Example: name "Ab" in code page 1252 adds 4 + 4 +
			// 3 = 11 bytes.
			if (mId == 0)
			{
				mLength = 4;
				Hashtable t = (Hashtable)mValue;
				IDictionaryEnumerator e = t.GetEnumerator();
				while (e.MoveNext())
				{
					string name = (string)e.Key;
					long rand = (long)e.Value;
					mLength += 4;
					mLength += 4;
					int len = name.Length + 1;

					if (mCodePage == 1200) // Unicode text
					{
						// In Unicode the character count, terminator included, is rounded up to
						// even, as write does, so that both agree. "Ab" gives 3, rounded to 4, so
						// 8 bytes.
						if (len % 2 != 0)
						{
							len++;
						}

						mLength += len * 2;
					}
					else
					{
						mLength += len;
					}
				}

				// Counts the single trailing zero byte that write emits after the last entry.
				mLength += 1;
				return mLength;
			}

			return VariantHelper.getLength(mType, Value, true);
		}
		set => mLength = value;
	}

	public int CodePage
	{
		set => mCodePage = value;
	}

	public bool IsFromDocumentSummary
	{
		set => mFromDocSum = value;
	}

	public object Value
	{
		get
		{
			if (!mHydrated)
			{
				hydrate();
			}

			return mValue;
		}
		set
		{
			if (value is string)
			{
				// A string is stored single-byte only when the code page is not 1200 and every
				// character fits in one byte; otherwise it is stored wide.
				if (mCodePage != 1200 && SAStringUtil.canCompress((string)value))
				{
					mType = VariantHelper.VT_LPSTR;
				}
				else
				{
					mType = VariantHelper.VT_LPWSTR;
				}
			}
			else if (value is int)
			{
				mType = VariantHelper.VT_I4;
			}
			else if (value is short)
			{
				mType = VariantHelper.VT_I2;
			}
			else if (value is DateTime)
			{
				mType = VariantHelper.VT_FILETIME;
			}
			else if (value is bool)
			{
				mType = VariantHelper.VT_BOOL;
			}
			else if (mId == 0 && value is Hashtable)
			{
				mType = VariantHelper.VT_EMPTY;
			}
			else
			{
				throw new ArgumentException("Unsupported object type");
			}

			mValue = value;
			// Once hydrated, write re-encodes from mValue and no longer copies mBuf.
			mHydrated = true;
		}
	}

	public string Name
	{
		get
		{
			if (mName == null)
			{
				// For the dictionary the name is assigned by hydrate; every other id takes its
				// name from the fixed id table.
				if (mId == 0 && !mHydrated)
				{
					hydrate();
				}
				else
				{
					mName = findName((int)mId, mFromDocSum);
				}
			}

			return mName;
		}
	}

	public long Id => mId;

	public int Offset
	{
		set => mOffset = value;
	}

	public InfoProperty(long aId, sbyte[] aBuf,
		long aOffset)
	{
		mId = aId;
		mOrigOffset = aOffset;
		mBuf = aBuf;
	}

	private void hydrate()
	{
		if (mId == 0) // special case for Custom properties
		{
			Hashtable t = new Hashtable();
			int cProps = (int)LittleEndianHelper.readIntU(mBuf,
				(int)mOrigOffset);
			int cursor = (int)mOrigOffset + 4;
			// The stored count cannot be trusted, so the loop also stops once fewer than 8 bytes
			// remain for an id and a length.
			for (int i = 0; i < cProps && cursor <= mBuf.Length - 8; i++)
			{
				long rand = LittleEndianHelper.readIntU(mBuf, cursor);
				cursor += 4;
				int cch = (int)LittleEndianHelper.readIntU(mBuf, cursor);
				cursor += 4;
				// A negative or oversized length ends parsing, and the entries read so far are
				// kept.
				if (cch < 0 || cch > mBuf.Length - cursor)
				{
					break;
				}

				string str;
				if (mCodePage == 1200) // unicode
				{
					// The stored length is a character count; it is rounded up to even and then
					// doubled to a byte count, matching the padding done in write.
					if (cch % 2 != 0)
					{
						cch++;
					}

					// Checked before doubling so the byte count cannot run past the buffer or
					// overflow.
					if (cch > (mBuf.Length - cursor) / 2)
					{
						break;
					}

					cch *= 2;
					// Terminators and padding nulls are stripped, so names never carry trailing
					// nulls.
					str = SAStringUtil.replaceAllOccurencesInString(
						SAStringUtil.encodeFrom2ByteLE(mBuf,
							cursor, cch), "\0", "");
				}
				else
				{
					str = SAStringUtil.replaceAllOccurencesInString(
						SAStringUtil.encodeFrom1Byte(mBuf,
							cursor, cch), "\0", "");
				}

				cursor += cch;
				// A repeated name overwrites the earlier entry, so the last id read for it wins.
				t[str] = rand;
			}

			// This fixed name stands for the dictionary, since id 0 has no entry in the name
			// table.
			mName = "CustomNameDictionary";
			mValue = t;
		}
		else
		{
			mType = (int)LittleEndianHelper.readIntU(mBuf,
				(int)mOrigOffset);
			mValue = VariantHelper.decode(mType, mBuf,
				(int)mOrigOffset + 4, mLength);
		}

		mHydrated = true;
	}

	/// <summary>
	/// Writes the property header to a doc output stream.
	/// Writing the header for a stream's properties involves
	/// writing the ids of the properties and their corresponding
	/// offsets.
	/// </summary>
	/// <exception cref="IOException">If there is a problem writing
	/// out property header</exception>
	public void writeHeader(Stream aStr)
	{
		// First write out my ID
		sbyte[] buf = new sbyte[4];
		LittleEndianHelper.writeIntU(mId, buf, 0);
		// Each stream type is written through its own write method when one is known; any other
		// stream gets the bytes as an array.
		if (aStr is DocumentOutputStream)
		{
			((DocumentOutputStream)aStr).write(buf);
		}
		else if (aStr is UnsyncByteArrayOutputStream)
		{
			((UnsyncByteArrayOutputStream)aStr).write(buf);
		}
		else
		{
			aStr.Write(SupportClass.ToByteArray(buf), 0, buf.Length);
		}

		// Then write my offset
		LittleEndianHelper.writeIntU(mOffset, buf, 0);
		if (aStr is DocumentOutputStream)
		{
			((DocumentOutputStream)aStr).write(buf);
		}
		else if (aStr is UnsyncByteArrayOutputStream)
		{
			((UnsyncByteArrayOutputStream)aStr).write(buf);
		}
		else
		{
			aStr.Write(SupportClass.ToByteArray(buf), 0, buf.Length);
		}
	}

	/// <summary>
	/// Writes the property itself out to doc output stream.
	/// The type is written as a 4-byte value, all strings are
	/// written in unicode format (UTF-16LE) and the remaining
	/// variant types are written "as is".
	/// </summary>
	/// <exception cref="IOException">
	/// If there is a problem writing the property
	/// </exception>
	public void write(Stream aStr)
	{
		if (!mHydrated)
		{
			aStr.Write(
				SupportClass.ToByteArray(mBuf),
				(int)mOrigOffset, mLength);
			return;
		}

		if (mId == 0) // special case for Custom properties
		{
			// The scratch buffer starts at 256 bytes and is grown whenever a name plus the 4-byte
			// length prefix does not fit within it.
			sbyte[] buf = new sbyte[256];

			Hashtable t = (Hashtable)mValue;

			int cProps = t.Count;
			LittleEndianHelper.writeIntU(cProps, buf, 0);
			aStr.Write(SupportClass.ToByteArray(buf), 0, 4);

			IDictionaryEnumerator e = t.GetEnumerator();
			while (e.MoveNext())
			{
				string name = (string)e.Key;
				long rand = (long)e.Value;

				LittleEndianHelper.writeIntU(rand, buf, 0);
				aStr.Write(SupportClass.ToByteArray(buf), 0, 4);
				long len = name.Length + 1;
				// The stored length is the unpadded character count with the terminator; only the
				// bytes written are padded.
				LittleEndianHelper.writeIntU(len, buf, 0);
				if (mCodePage == 1200)
				{
					if (len % 2 != 0)
					{
						len++;
					}

					sbyte[] sBytesLE =
						SAStringUtil.decodeTo2SByteLE(name);
					int needLE = Math.Max(sBytesLE.Length, (int)len * 2) + 4;
					if (buf.Length < needLE)
					{
						buf = new sbyte[needLE];
					}
					Buffer.BlockCopy(sBytesLE, 0, buf, 4,
						sBytesLE.Length);
					// Pad with 0s to align on 2-byte boundary
					for (int i = sBytesLE.Length; i < len * 2; i++)
					{
						buf[i + 4] = 0;
					}

					aStr.Write(SupportClass.ToByteArray(buf),
						0, (int)len * 2 + 4);
				}
				else
				{
					sbyte[] sBytes =
						SAStringUtil.decodeTo1SByte(name);
					int need = Math.Max(sBytes.Length, (int)len) + 4;
					if (buf.Length < need)
					{
						buf = new sbyte[need];
					}
					Buffer.BlockCopy(sBytes, 0, buf, 4,
						sBytes.Length);
					// Pad with 0s up to the name length
					for (int i = sBytes.Length; i < len; i++)
					{
						buf[i + 4] = 0;
					}

					aStr.Write(SupportClass.ToByteArray(buf),
						0, (int)len + 4);
				}
			}

			// The trailing byte counted by Length.
			aStr.WriteByte(0);
		}
		else
		{
			if (aStr is DocumentOutputStream)
			{
				((DocumentOutputStream)aStr).write(
					VariantHelper.encode(mType, mValue, true));
			}
			else if (aStr is UnsyncByteArrayOutputStream)
			{
				((UnsyncByteArrayOutputStream)aStr)
					.write(VariantHelper
						.encode(mType, mValue, true));
			}
			else
			{
				sbyte[] buf =
					VariantHelper.encode(mType, mValue, true);
				aStr.Write(SupportClass.ToByteArray(buf), 0,
					buf.Length);
			}
		}
	}

	public static string findName(int aId, bool aDocumentSummary)
	{
		if (!aDocumentSummary)
		{
			switch (aId)
			{
				case 1: return "CodePage";
				case 2: return "Title";
				case 3: return "Subject";
				case 4: return "Author";
				case 5: return "Keywords";
				case 6: return "Comments";
				case 7: return "Template";
				case 8: return "LastAuthor";
				case 9: return "RevisionNumber";
				case 10: return "EditTime";
				case 11: return "LastPrinted";
				case 12: return "CreatedDate";
				case 13: return "LastSavedDate";
				case 14: return "PageCount";
				case 15: return "WordCount";
				case 16: return "CharacterCount";
				case 17: return "Thumbnail";
				case 18: return "Application";
				case 19: return "DocumentSecurity";
				// Ids outside the table fall back to their decimal text, so every id gets a name.
				default: return aId.ToString();
			}
		}

		switch (aId)
		{
			case 1: return "CodePage";
			case 2: return "Category";
			case 3: return "PresentationTarget";
			case 4: return "Bytes";
			case 5: return "Lines";
			case 6: return "Paragraphs";
			case 7: return "Slides";
			case 8: return "Notes";
			case 9: return "HiddenSlides";
			case 10: return "MMClips";
			case 11: return "ScaleCrop";
			case 12: return "HeadingPairs";
			case 13: return "TitlesofParts";
			case 14: return "Manager";
			case 15: return "Company";
			case 16: return "LinksUpToDate";
			// The high-bit ids are compared as negative ints, because the id is passed as an int.
			case unchecked((int)0x80000000): return "Locale";
			case unchecked((int)0x80000001): return "ModifyTime";
			case unchecked((int)0x80000002): return "Security";
			default: return aId.ToString();
		}

	}

	/// <summary>
	/// Given a string name of a property, returns the id of the
	/// built-in property with the same name. Returns 0xFFFFFFFF if
	/// there are no built-in properties by that name.
	/// </summary>
	/// <param name="aName">name of the property to search for
	/// </param>
	/// <returns>the id degit of a built-in variant. 0xFFFFFFFF if none are found
	/// with the given name.</returns>
	public static long getBuiltInIdFromName(string aName, bool isDocumentSummary)
	{
		long value;

		if (isDocumentSummary)
		{
			if (mNameToIdMapDocSummary.TryGetValue(aName, out value))
			{
				return value;
			}
		}
		else
		{
			if (mNameToIdMapSummary.TryGetValue(aName, out value))
			{
				return value;
			}
		}

		// 0xFFFFFFFF held in a long, so it cannot collide with any real id in the maps. The lookup
		// is case-sensitive and the keys are lower case, so callers must pass lower-case names.
		return uint.MaxValue;
	}

	/// <summary>
	/// Given the id of a built-in property, returns its default value
	/// as an object.
	/// A new object is created on every call because the returned object
	/// may be modified and the next call should return an original state.
	/// </summary>
	/// <param name="aId">the id degit of the built-in property</param>
	/// <returns>the default value of the property, or an empty string
	/// if the property has no known default</returns>
	public static object getDefaultValueForBuiltIn(int aId, bool aDocumentSummary)
	{
		if (!aDocumentSummary)
		{
			switch (aId)
			{
				case 1:
					return (short)1252; // CodePage
				case 2:
					return ""; // Title
				case 3:
					return ""; // Subject
				case 4:
					return ""; // Author
				case 5:
					return ""; // Keywords
				case 6:
					return ""; // Comments
				case 7:
					return ""; // Template
				case 8:
					return ""; // LastAuthor
				case 9:
					return ""; // RevisionNumber
				case 10:
					// Date defaults take the current time on each call.
					return DateTime.Now; // EditTime
				case 11:
					return DateTime.Now; // LastPrinted
				case 12:
					return DateTime.Now; // CreatedDate
				case 13:
					return DateTime.Now; // LastSavedDate
				case 14:
					return 0; // PageCount
				case 15:
					return 0; // WordCount
				case 16:
					return 0; // CharacterCount
				case 18:
					return 0; // Application
				case 19:
					return 0; // DocumentSecurity
				// Any unlisted id, Thumbnail (17) included, defaults to an empty string.
				default:
					return ""; // Thumbnail

			}
		}

		switch (aId)
		{
			case 1:
				return (short)1252; // CodePage
			case 2:
				return ""; // Category
			case 3:
				return ""; // PresentationTarget
			case 4:
				return 0; // Bytes
			case 5:
				return 0; // Lines
			case 6:
				return 0; // Paragraphs
			case 7:
				return 0; // Slides
			case 8:
				return 0; // Notes
			case 9:
				return 0; // HiddenSlides
			case 10:
				return 0; // MMClips
			case 11:
				return true; // ScaleCrop
			case 14:
				return ""; // Manager
			case 15:
				return ""; // Company
			case 16:
				return true; // LinksUpToDate
			default:
				return ""; // Unknown ATM.
		}
	}
	/// <summary>
	/// Tests whether a given id number is a built-in id or not
	/// </summary>
	/// <param name="aId">the id number to test, cannot be 0 ey</param>
	/// <returns>true if its a built-in id, false otherwise</returns>
	public static bool IsBuiltInId(long aId, bool aIsDocumentSummary)
	{
		if (aIsDocumentSummary)
		{
			return aId > 0 && aId < 17; // [1..16] are built in
		}
		return aId > 0 && aId < 20; // [1..19] are built in
	}

	/// <summary>
	/// Tests whether a given name is a built-in DocumentSummaryInformation name or not
	/// </summary>
	/// <param name="aName">the property name to test</param>
	/// <returns>true if its a built-in name, false otherwise</returns>
	public static bool belongsToDocumentSummary(string aName)
	{

		// The name is lowered first because all map keys are lower case.
		if (mNameToIdMapDocSummary.ContainsKey(aName.ToLower()))
		{
			return true;
		}
		else
		{
			return false;
		}

	}

	/// <summary>
	/// Tests whether a given name is a built-in SummaryInformation name or not
	/// </summary>
	/// <param name="aName">the property name to test</param>
	/// <returns>true if its a built-in name, false otherwise</returns>
	public static bool belongsToSummaryInfo(string aName)
	{

		if (mNameToIdMapSummary.ContainsKey(aName.ToLower()))
		{
			return true;
		}
		else
		{
			return false;
		}

	}

	/// <summary>
	/// Some ids have two aliases, such as lastauthor and lastsavedby, so name to id is not
	/// one-to-one.
	/// </summary>
	static InfoProperty()
	{

		mNameToIdMapSummary = new Dictionary<string, long>();
		mNameToIdMapDocSummary = new Dictionary<string, long>();

		// SummaryInfo settings:
		mNameToIdMapSummary["codepage"] = 1;
		mNameToIdMapSummary["title"] = 2;
		mNameToIdMapSummary["subject"] = 3;
		mNameToIdMapSummary["author"] = 4;
		mNameToIdMapSummary["keywords"] = 5;
		mNameToIdMapSummary["comments"] = 6;
		mNameToIdMapSummary["template"] = 7;
		mNameToIdMapSummary["lastauthor"] = 8;
		mNameToIdMapSummary["lastsavedby"] = 8;
		mNameToIdMapSummary["revisionnumber"] = 9;
		mNameToIdMapSummary["edittime"] = 10;
		mNameToIdMapSummary["lastprinted"] = 11;
		mNameToIdMapSummary["createddate"] = 12;
		mNameToIdMapSummary["creationdate"] = 12;
		mNameToIdMapSummary["lastsaveddate"] = 13;
		mNameToIdMapSummary["pagecount"] = 14;
		mNameToIdMapSummary["wordcount"] = 15;
		mNameToIdMapSummary["charactercount"] = 16;
		mNameToIdMapSummary["thumbnail"] = 17;
		mNameToIdMapSummary["application"] = 18;
		mNameToIdMapSummary["documentsecurity"] = 19;

		//DocumentSummaryInfo settings:
		mNameToIdMapDocSummary["codepage"] = 1;
		mNameToIdMapDocSummary["category"] = 2;
		mNameToIdMapDocSummary["presentationtarget"] = 3;
		mNameToIdMapDocSummary["bytes"] = 4;
		mNameToIdMapDocSummary["lines"] = 5;
		mNameToIdMapDocSummary["paragraphs"] = 6;
		mNameToIdMapDocSummary["slides"] = 7;
		mNameToIdMapDocSummary["notes"] = 8;
		mNameToIdMapDocSummary["hiddenslides"] = 9;
		mNameToIdMapDocSummary["mmclips"] = 10;
		mNameToIdMapDocSummary["scalecrop"] = 11;
		mNameToIdMapDocSummary["headingpairs"] = 12;
		mNameToIdMapDocSummary["titlesofparts"] = 13;
		mNameToIdMapDocSummary["manager"] = 14;
		mNameToIdMapDocSummary["company"] = 15;
		mNameToIdMapDocSummary["linksuptodate"] = 16;
		mNameToIdMapDocSummary["locale"] = 0x80000000;
		mNameToIdMapDocSummary["modifytime"] = 0x80000001;
		mNameToIdMapDocSummary["security"] = 0x80000002;
	}
}
