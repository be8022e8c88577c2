namespace RalraRa.OfficeWriter.WordWriter;

using System;
using RalraRa.OfficeWriter.Shared;
using System.Text;
using System.Collections;
using System.IO;

internal sealed class DocumentVariables : WordStringTable
{
	// A Hashtable rather than a Dictionary<string, string>
	// because this needs to be thread safe.
	private readonly Hashtable _variableMap;
	public DocumentVariables(sbyte[] buf, int offset, int size)
		: base(buf, offset, size)
	{
		_variableMap = new Hashtable();
		// The base constructor parses the names and sets _endingOffset, so the values follow the
		// name table, one per name and in the same order.
		if (_unicode)
		{
			getUnicodeStringValues(buf, _endingOffset, offset + size);
		}
		else
		{
			getAsciiStringValues(buf, _endingOffset, offset + size);
		}
	}
	public DocumentVariables()
		: base(true)
	{
		_variableMap = new Hashtable();
	}

	public string this[string name]
	{
		get => (string)_variableMap[name];
		set
		{
			// A new name is added to the base table with a 4-byte placeholder; existing names only
			// get their value replaced.
			if (this[name] == null)
			{
				// Note AddString does not write the value
				addString(name, new sbyte[4]);
				_variableMap[name] = value;
			}
			else
			{
				_variableMap[name] = value;
			}
		}
	}

	private void getAsciiStringValues(sbyte[] buf, int offset, int end)
	{
		// The end is clamped to the buffer so that a declared size too large cannot read past it.
		end = Math.Min(end, buf.Length);
		// The encoding doesn't matter because we're using the length
		var value = Encoding.GetEncoding(StorageFactory.ASCIIEncodingString).GetString(SupportClass.ToByteArray(buf));
		for (int i = 0; i < _strings.Count && offset < end; i++)
		{
			// No Null Term
			int len = buf[offset++] & 0xFF;
			// A length byte that runs past the end stops parsing, and the values read so far are
			// kept.
			if (len > end - offset || len > value.Length - offset)
			{
				break;
			}

			try
			{
				var result = value.Substring(offset, len);

				_variableMap[_strings[i]] = result;

				offset += len;
			}
			catch (IOException)
			{
			}
		}
	}
	private void getUnicodeStringValues(sbyte[] buf, int offset, int end)
	{
		end = Math.Min(end, buf.Length);
		byte[] bytes = SupportClass.ToByteArray(buf);
		// At least two bytes must remain for the length prefix.
		for (int i = 0; i < _strings.Count && offset < end - TWO_BYTE + 1; i++)
		{
			int len = LittleEndian.getShort(buf, offset);
			offset += TWO_BYTE;
			// The length is in UTF-16 code units, so the check against the remaining bytes halves
			// them.
			if (len < 0 || len > (end - offset) / 2)
			{
				break;
			}

			try
			{
				var result = Encoding.GetEncoding("UTF-16LE").GetString(bytes, offset, len * 2);

				_variableMap[_strings[i]] = result;

				offset += len * 2;
			}
			catch (IOException) /*lint -e{486} - unit tests may throw IOException */
			{
			}
		}
	}

	public override sbyte[] toByteArray()
	{
		// First collect our total string length
		int addedLen = 0;
		foreach (string name in _strings)
		{
			string s = (string)_variableMap[name] ?? "";
			// Each value costs its characters plus one length unit. In Unicode the total is
			// doubled, which matches the 2-byte prefix plus 2 bytes per character.
			addedLen += (_unicode ? s.Length : Math.Min(s.Length, 255)) + 1; // 1 for the length prefix
		}

		if (_unicode)
		{
			addedLen *= 2;
		}

		sbyte[] prevBuf = base.toByteArray();
		sbyte[] result = new sbyte[prevBuf.Length + addedLen];
		int offset = prevBuf.Length;

		string encoding = _unicode ? StorageFactory.UnicodeEncodingString : StorageFactory.ASCIIEncodingString;

		try
		{
			// Values are written in name-table order, and a name with no value is written as empty.
			for (int i = 0; i < _strings.Count; i++)
			{
				string name = _strings[i];
				string value = (string)_variableMap[name] ?? "";
				if (!_unicode && value.Length > 255)
				{
					value = value.Substring(0, 255);
				}

				if (_unicode)
				{
					LittleEndian.putShort(result, offset, (short)value.Length);
					offset += TWO_BYTE;
				}
				else
				{
					// The single-byte prefix holds the length, cut to 255 above.
					result[offset++] = (sbyte)value.Length;
				}

				sbyte[] b = SupportClass.ToSByteArray(Encoding.GetEncoding(encoding).GetBytes(value));
				Array.Copy(b, 0, result, offset, b.Length);
				offset += b.Length;
			}
		}
		catch (IOException) /*lint -e{486} - unit tests may throw IOException */
		{
		}

		// The name table is copied in last, ahead of the value bytes already placed after it.
		Array.Copy(prevBuf, 0, result, 0, prevBuf.Length);
		return result;
	}


}
