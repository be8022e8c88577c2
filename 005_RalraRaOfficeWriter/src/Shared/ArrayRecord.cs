/*
 * Reads a property whose byte payload is a six-byte header (two unsigned values and a signed item
 * size) followed by fixed-size items. The item size always goes through DecodeCount before use, so
 * GetItem, ReadFrom and ToString agree on how wide each item is. ToString walks FirstValue items,
 * so that header value acts as the item count.
 */
using System;
using System.Text;

namespace RalraRa.OfficeWriter.Shared
{
	internal sealed class ArrayRecord : WordBytesPropertyItem
	{
		public int FirstValue
		{
			get
			{
				return ByteUtil.GetUShort(data, 0);
			}
		}

		/// <summary>
		/// Hides the base byte-array Data with the unsigned value stored at bytes 2 and 3 of the
		/// header.
		/// </summary>
		public new int Data
		{
			get
			{
				return ByteUtil.GetUShort(data, 2);
			}
		}

		public ArrayRecord(short propertyNumber, sbyte[] bytes)
			: base(propertyNumber, EnsureData(bytes))
		{
		}

		/// <summary>
		/// Null or empty input becomes six zero bytes, which is a header with a count of zero and
		/// no items.
		/// </summary>
		private static sbyte[] EnsureData(sbyte[] bytes)
		{
			if (bytes == null || bytes.Length == 0)
			{
				bytes = new sbyte[6];
			}
			return bytes;
		}

		public short ItemSize()
		{
			return ByteUtil.GetShort(data, 4);
		}

		/// <summary>
		/// Items start right after the six-byte header; with an item size of 4, index 2 copies
		/// bytes 14 to 17.
		/// </summary>
		public sbyte[] GetItem(int index)
		{
			int num = DecodeCount(ItemSize());
			sbyte[] array = new sbyte[num];
			Array.Copy(data, 6 + index * num, array, 0, array.Length);
			return array;
		}

		public override string ToString()
		{
			string value = Environment.NewLine;
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(Module.a("ឈ롁", 5) + value);
			stringBuilder.Append(Module.a("ឈ", 5) + FirstValue + value);
			stringBuilder.Append(Module.a("ឈ", 5) + Data + value);
			stringBuilder.Append(Module.a("ឈ", 5) + ItemSize() + value);
			for (int num = 0; num < FirstValue; num++)
			{
				stringBuilder.Append(Module.a("ឈ", 5) + num + Module.a("ឈ", 5) + IntegerFormatter.ToHex(GetItem(num)) + value);
			}
			stringBuilder.Append(Module.a("ឈ", 5) + value);
			return string.Concat(Module.a("ឈ", 5), PropertyNumber(), Module.a("ឈ", 5), TypeNameFormatter.GetName(PropertyNumber()), Module.a("ឈ", 5), Id(), Module.a("ឈ", 5), IsBlipId(), Module.a("ឈ", 5), value, stringBuilder.ToString());
		}

		/// <summary>
		/// Copies data.Length bytes starting at offset, header included, into the payload and
		/// returns that count.
		/// </summary>
		public int ReadFrom(sbyte[] buffer, int offset)
		{
			short num = ByteUtil.GetShort(buffer, offset);
			ByteUtil.GetShort(buffer, offset + 2);
			short num2 = ByteUtil.GetShort(buffer, offset + 4);
			int num3 = DecodeCount(num2) * num;
			if (num3 == data.Length)
			{
				data = new sbyte[num3 + 6];
			}
			Array.Copy(buffer, offset, data, 0, data.Length);
			return data.Length;
		}

		/// <summary>
		/// A negative size is negated and shifted right by two, so -16 gives 4. Zero or a positive
		/// size is returned as it is.
		/// </summary>
		public static int DecodeCount(short size)
		{
			if (size < 0)
			{
				return -size >> 2;
			}
			return size;
		}
	}
}
