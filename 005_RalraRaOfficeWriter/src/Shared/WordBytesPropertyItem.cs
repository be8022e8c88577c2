/*
 * Holds a property's raw byte payload and writes it as a six-byte header followed by the bytes
 * themselves. Callers call WriteHeader and then WriteBody, moving the offset on by each return
 * value, so Size equals the sum of both. Clone, Equals and ToString all work from the payload
 * array.
 */
using System;

namespace RalraRa.OfficeWriter.Shared
{
	internal partial class WordBytesPropertyItem : PropertyItem, ICloneable
	{
		/// <summary>
		/// The setter stores the given array itself, so later changes the caller makes to that
		/// array show in this item.
		/// </summary>
		public virtual sbyte[] Data
		{
			get
			{
				return data;
			}
			set
			{
				data = value;
			}
		}

		/// <summary>
		/// Copies the payload array so that a clone's bytes can change without touching the
		/// original.
		/// </summary>
		public override object Clone()
		{
			WordBytesPropertyItem copy = (WordBytesPropertyItem)MemberwiseClone();
			copy.data = (sbyte[])data.Clone();
			return copy;
		}

		public override int Size
		{
			get
			{
				return 6 + data.Length;
			}
		}

		public WordBytesPropertyItem(short propertyNumber, sbyte[] bytes)
			: base(propertyNumber)
		{
			data = new sbyte[0];
			data = bytes;
		}

		/// <summary>
		/// Passes true for the base's second flag, along with the caller's blip flag.
		/// </summary>
		public WordBytesPropertyItem(short propertyNumber, bool isBlipId, sbyte[] bytes)
			: base(propertyNumber, true, isBlipId)
		{
			data = new sbyte[0];
			data = bytes;
		}

		/// <summary>
		/// Writes the id at offset and the payload length at offset+2. The return value is the
		/// header length that Size counts.
		/// </summary>
		public override int WriteHeader(sbyte[] buffer, int offset)
		{
			ByteUtil.Put(buffer, offset, Id());
			ByteUtil.Put(buffer, offset + 2, data.Length);
			return 6;
		}

		public override int WriteBody(sbyte[] buffer, int offset)
		{
			Array.Copy(data, 0, buffer, offset, data.Length);
			return data.Length;
		}

		/// <summary>
		/// Equal items share an id and have byte-for-byte equal payloads. Hashing on the id alone
		/// keeps equal items hashing alike.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is WordBytesPropertyItem))
			{
				return false;
			}
			WordBytesPropertyItem other = (WordBytesPropertyItem)obj;
			if (Id() != other.Id())
			{
				return false;
			}
			if (TextSequences.Comparer.AreEqual(TextSequences.ToBytes(data), TextSequences.ToBytes(other.data)))
			{
				return true;
			}
			return false;
		}

		public override int GetHashCode()
		{
			return Id() * 11;
		}

		/// <summary>
		/// Builds a hex dump of the payload and turns each byte of the stream into one char. If
		/// dumping fails, the exception text takes the dump's place.
		/// </summary>
		public override string ToString()
		{
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
			string result;
			try
			{
				IntegerFormatter.Dump(data, 0L, memoryStream, 0);
				byte[] buffer = memoryStream.GetBuffer();
				char[] array = new char[memoryStream.Length];
				Array.Copy(buffer, 0, array, 0, array.Length);
				result = new string(array);
			}
			catch (Exception exp)
			{
				result = exp.ToString();
			}
			finally
			{
				try
				{
					memoryStream.Close();
				}
				catch (System.IO.IOException exp2)
				{
					TextSequences.PrintStackTrace(exp2, Console.Error);
				}
			}
			return string.Concat(Module.a("ឈꀣퟟ⪽齐ᡏ\udbbd\udec8税㢎", 12), PropertyNumber(), Module.a("钁", 12), TypeNameFormatter.GetName(PropertyNumber()), Module.a("ꐙ\ud8d0", 12), Id(), Module.a("嘅依ഖ⨠倌ᣇퟙ", 12), IsBlipId(), Module.a("廯倦摐⼵Ⴂ ", 12), Environment.NewLine, result);
		}
	}
}
