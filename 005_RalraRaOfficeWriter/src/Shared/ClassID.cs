using System;
using System.Text;
using System.Runtime.CompilerServices;

namespace RalraRa.OfficeWriter.Shared
{
	/// <summary>
	/// This class is just a wrapper around a byte[16] to represent the GUIDs used by Microsoft
	/// UUIDs in general are byte[16] that are usually printed as a hex strings with the byte order
	/// in the string being the storage byte order for OLE GUIDs the byte ordering of the whole UUID is reversed.
	/// </summary>
	internal sealed class ClassID
	{
		public const int LENGTH = 16;
		/// <summary>
		/// Returns the internal array itself, so writes to it change this ClassID and its hash.
		/// </summary>
		public sbyte[] Bytes => bytes;

        private readonly sbyte[] bytes = new sbyte[LENGTH];

		/// <summary>
		/// Constructor reading from an array
		/// </summary>
		/// <param name="src"></param>
		/// <param name="offset"></param>
        public ClassID(sbyte[] src, int offset)
		{
			//Reverse the byte order to create bytes in MS XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX notation
			bytes[0] = src[3 + offset];
			bytes[1] = src[2 + offset];
			bytes[2] = src[1 + offset];
			bytes[3] = src[0 + offset];
			bytes[4] = src[5 + offset];
			bytes[5] = src[4 + offset];
			bytes[6] = src[7 + offset];
			bytes[7] = src[6 + offset];
			for (int counter = 8; counter < LENGTH; counter++)
			{
				bytes[counter] = src[counter + offset];
			}
		}

        /// <summary>
        /// Constructor creating an empty UUID
        /// </summary>
        public ClassID()
		{
            for (int counter = 0; counter < LENGTH; counter++)
            {
                bytes[counter] = 0x00;
            }
        }

        /// <summary>
        /// Returns # of bytes in UUID
        /// </summary>
        /// <returns></returns>
        public static int Length => LENGTH;

		/// <summary>
		/// Destination must have room for 16 bytes
		/// </summary>
		/// <param name="dst"></param>
		/// <param name="offset"></param>
        public void write(sbyte[] dst, int offset)
		{
			// This only checks the total length, not the room left after offset. A large offset
			// can still run past the end.
			if (dst.Length < LENGTH)
			{
				throw new System.ArrayTypeMismatchException($"Destination byte[] must have room for at least 16 bytes, but has a length of only {dst.Length}.");
			}

			//Reverse the byte order to create bytes in MS XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX notation
			dst[0 + offset] = bytes[3];
			dst[1 + offset] = bytes[2];
			dst[2 + offset] = bytes[1];
			dst[3 + offset] = bytes[0];
			dst[4 + offset] = bytes[5];
			dst[5 + offset] = bytes[4];
			dst[6 + offset] = bytes[7];
			dst[7 + offset] = bytes[6];
			for (int counter = 8; counter < LENGTH; counter++)
			{
				dst[counter + offset] = bytes[counter];
			}
		}

		public override bool Equals(System.Object o)
		{
			if (o == null || !(o is ClassID))
			{
				return false;
			}
			ClassID uo = (ClassID) (o);
			if (this.bytes.Length != uo.bytes.Length)
			{
				return false;
			}
			for (int x = 0; x < this.bytes.Length; x++)
			{
				if (this.bytes[x] != uo.bytes[x])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Prints 32 hex digits, with dashes after bytes 3, 5, 7 and 9 to give the 8-4-4-4-12
		/// grouping inside braces.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder(38);
			buf.Append('{');
			for (int j = 0; j < LENGTH; j++)
			{
				buf.Append(HexDump.toHex(bytes[j]));
				if (j == 3 || j == 5 || j == 7 || j == 9)
				{
					buf.Append('-');
				}
			}
			buf.Append('}');
			return buf.ToString();
		}


		/// <summary>
		/// Equal byte arrays decode to the same string, so equal ClassIDs get equal hashes, which
		/// matches Equals.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			byte[] bytes = SupportClass.ToByteArray(this.bytes);
			return new System.String(System.Text.Encoding.UTF8.GetChars(bytes)).GetHashCode();
		}
	}
}
