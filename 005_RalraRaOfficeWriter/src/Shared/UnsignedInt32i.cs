using System;
using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
using RalraRa.OfficeWriter.WordWriter;
	
	/// <summary>
	/// Holds a four-byte little-endian value in an int and can read and write it from streams or
	/// byte buffers.
	/// </summary>
	internal sealed class UnsignedInt32i : DocumentType , System.IComparable
	{

		public UnsignedInt32i()
		{
			
			}
		public int Size
		{
			get
			{
				return SIZE;
			}
			
		}
		public const int SIZE = 4;
		/// <summary>
		/// Subtracts the raw values, so very large or negative values can overflow and give a
		/// difference of the wrong sign.
		/// </summary>
		public int CompareTo(System.Object o)
		{
			return this.m_Value - ((UnsignedInt32i) o).getValue();
		}


		/// <summary>
		/// Stays -1 until a read succeeds.
		/// </summary>
		private int m_Value = - 1;
		private static string toHexString(int aValue)
		{
			return SAHexDump.toHex(aValue, 8);
		}
		
		/// <summary> Get the string value of this base type.
		/// 
		/// </summary>
		/// <returns> the string value
		/// </returns>
		public override System.String ToString()
		{
			return (System.Convert.ToString(this.getValue()));
		}
		
		/// <summary> Get the hex string value of this base type.
		/// 
		/// </summary>
		/// <returns> the hex string value
		/// </returns>
		public System.String toHexString()
		{
			return toHexString(this.getValue());
		}

		/// <summary> Get the value of this UnsignedInt32.
		/// 
		/// </summary>
		/// <returns> the value. 
		/// </returns>
		public int getValue()
		{
			return this.m_Value;
		}
		
		/// <summary> Read the datatype from the supplied buffer at the specified
		/// offset.
		/// 
		/// </summary>
		/// <param name="aBuffer">the buffer to be read.
		/// </param>
		/// <param name="aOffset">the offset in the buffer to start reading.
		/// </param>
		/// <returns> the value.
		/// </returns>
		public static int getValue(sbyte[] aBuffer, int aOffset)
		{
			int a = UnsignedInt8.getValue(aBuffer, aOffset);
			int b = UnsignedInt8.getValue(aBuffer, aOffset + 1);
			int v = (b << 8) + a;
			a = UnsignedInt8.getValue(aBuffer, aOffset + 2);
			b = UnsignedInt8.getValue(aBuffer, aOffset + 3);
			v += (b << 24) + (a << 16);
			return v;
		}
		
		/// <summary> Put the datatype to the supplied buffer at the specified
		/// offset.
		/// 
		/// </summary>
		/// <param name="aBuffer">the buffer to be written.
		/// </param>
		/// <param name="aOffset">the offset in the buffer to start writing.
		/// </param>
		public static void  putValue(sbyte[] aBuffer, int aOffset, int aValue)
		{
			// A zero value is written as four zero bytes.
			if (aValue != 0)
			{
				aBuffer[aOffset] = UnsignedInt8.valueOf(aValue & 0xFF);
				aBuffer[aOffset + 1] = UnsignedInt8.valueOf((aValue & 0xFF00) >> 8);
				aBuffer[aOffset + 2] = UnsignedInt8.valueOf((aValue & 0xFF0000) >> 16);
				aBuffer[aOffset + 3] = UnsignedInt8.valueOf((aValue & unchecked((int)0xFF000000)) >> 24);
			}
			else
			{
				aBuffer[aOffset] = 0;
				aBuffer[aOffset + 1] = 0;
				aBuffer[aOffset + 2] = 0;
				aBuffer[aOffset + 3] = 0;
			}
		}

		/// <summary> Read the datatype from the supplied stream.
		/// 
		/// </summary>
		/// <param name="aStream">the input stream to be read.
		/// 
		/// </param>
		/// <returns> the number of bytes read.
		/// 
		/// </returns>
		/// <exception cref="IOException">when an error occurs reading from the stream.  
		/// </exception>
		public int read(Stream aStream)
		{
			int data = aStream.ReadByte();
			if (data == - 1)
			{
				// EOF
				return - 1;
			}
			int data1 = aStream.ReadByte();
			if (data1 == - 1)
			{
				// EOF
				return 1;
			}
			m_Value = (data1 << 8) + data;
			data = aStream.ReadByte();
			if (data == - 1)
			{
				// EOF
				return 2;
			}
			data1 = aStream.ReadByte();
			if (data1 == - 1)
			{
				// EOF
				return 3;
			}
			m_Value += (data1 << 24) + (data << 16);
			return SIZE;
		}

		/// <summary> Read the datatype from the supplied buffer at the specified
		/// offset.
		/// 
		/// </summary>
		/// <param name="aBuffer">the buffer to be read.
		/// </param>
		/// <param name="aOffset">the offset in the buffer to start reading.
		/// </param>
		/// <returns> the number of bytes read.
		/// </returns>
		public int read(sbyte[] aBuffer, int aOffset)
		{
			this.m_Value = UnsignedInt32i.getValue(aBuffer, aOffset);
			return SIZE;
		}

		/// <summary> Put the datatype to the supplied buffer at the specified
		/// offset.
		/// 
		/// </summary>
		/// <param name="aBuffer">the buffer to be written.
		/// </param>
		/// <param name="aOffset">the offset in the buffer to start writing.
		/// </param>
		public void  write(sbyte[] aBuffer, int aOffset)
		{
			// Uses the same encoding as putValue, so a zero value is written as
			// zeros.
			if (m_Value != 0)
			{
				aBuffer[aOffset] = UnsignedInt8.valueOf(m_Value & 0xFF);
				aBuffer[aOffset + 1] = UnsignedInt8.valueOf((m_Value & 0xFF00) >> 8);
				aBuffer[aOffset + 2] = UnsignedInt8.valueOf((m_Value & 0xFF0000) >> 16);
				aBuffer[aOffset + 3] = UnsignedInt8.valueOf((m_Value & unchecked((int)0xFF000000)) >> 24);
			}
			else
			{
				aBuffer[aOffset] = 0;
				aBuffer[aOffset + 1] = 0;
				aBuffer[aOffset + 2] = 0;
				aBuffer[aOffset + 3] = 0;
			}
		}

		/// <summary> Put the datatype to the supplied output stream.
		/// 
		/// </summary>
		/// <param name="aStream">the output stream to write to.
		/// 
		/// </param>
		/// <exception cref="IOException">when an error occurs writing to the stream. 
		/// </exception>
		public void  write(Stream aStream)
		{
			if (m_Value != 0)
			{
				// The int is widened to long before each byte is cast; the casts drop any sign
				// bits left by the shift.
				long byte0 = m_Value & 0xFF;
				long byte1 = (m_Value & 0xFF00) >> 8;
				long byte2 = (m_Value & 0xFF0000) >> 16;
				long byte3 = (m_Value & unchecked((int)0xFF000000)) >> 24;
				aStream.WriteByte((System.Byte)byte0);
				aStream.WriteByte((System.Byte)byte1);
				aStream.WriteByte((System.Byte)byte2);
				aStream.WriteByte((System.Byte)byte3);
			}
			else
			{
				aStream.WriteByte((System.Byte)0);
				aStream.WriteByte((System.Byte)0);
				aStream.WriteByte((System.Byte)0);
				aStream.WriteByte((System.Byte)0);
			}
		}
	}
}
