using System;
using System.IO;
using System.Text;

namespace RalraRa.OfficeWriter.Shared
{
    #region Record Classes

    /// <summary>
    /// A record that holds a single integer value.
    /// </summary>
    internal class IntegerRecord : RecordBase, System.ICloneable
    {
        #region fields
        private int nValue;
		#endregion

        #region properties
        /// <summary>
        /// The integer value held by this record.
        /// </summary>
        public virtual int Value
        {
            get { return nValue; }
            set { nValue = value; }
        }
        #endregion

        #region constructors
        public IntegerRecord(short opCode, int value) : base(opCode)
        {
            nValue = value;
        }

        public IntegerRecord(short opCode, bool fRepeating, bool fRequired, int value) : base(opCode, fRepeating, fRequired)
        {
            nValue = value;
        }
        #endregion

        #region methods
        /// <summary>
        /// Serialize the record into the given array.
        /// </summary>
        /// <param name="data">the byte array to serialize the record into</param>
        /// <param name="offset">the offset to begin serializing the record into</param>
        /// <returns>the number of bytes written</returns>
        public override int Write(sbyte[] data, int offset)
        {
            ByteCodec.PutShort(data, offset, RecordId);
            ByteCodec.PutInt(data, offset + 2, nValue);
            return 6;
        }

        public override int Read(sbyte[] data, int offset)
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            IntegerRecord objKey;
            
            if (obj is IntegerRecord)
            {
                objKey = (IntegerRecord) obj;
            }
            else
            {
                return false;
            }
			
            if (nValue != objKey.nValue)
                return false;

            if (RecordId != objKey.RecordId)
                return false;
			
            return true;
        }

        public override int Code()
        {
            return nValue;
        }

        public override string ToString()
        {
            int key = 13;
            return string.Concat(new object[] {
                Module.DecodeString("", key), OpCode,
                Module.DecodeString("", key), TypeNames.NameOf(OpCode),
                Module.DecodeString("", key), RecordId,
                Module.DecodeString("", key), IsContinued,
                Module.DecodeString("", key), nValue,
                Module.DecodeString("", key), ValueFormatter.ToHex(nValue),
                Module.DecodeString("", key) });
        }
        #endregion
    }

    /// <summary>
    /// A record that wraps a byte array.
    /// </summary>
    internal class BinaryRecord : RecordBase, System.ICloneable
    {
        #region fields
        protected sbyte[] arrData = new sbyte[0];
		#endregion

        #region properties
        /// <summary>
        /// Makes a copy of this record.
        /// </summary>
        /// <returns>a cloned record</returns>
        public override object Clone()
        {
            BinaryRecord rec = (BinaryRecord)MemberwiseClone();
            rec.arrData = (sbyte[])arrData.Clone();
            return rec;
        }

        /// <summary>
        /// The byte array wrapped by this record.
        /// </summary>
        public virtual sbyte[] Data
        {
            get { return arrData; }
            set { arrData = value; }
        }

        public override int Size
        {
            get
            {
                return 6 + arrData.Length;
            }
        }
        #endregion

        #region constructors
        /// <summary>
        /// Constructs the record from an opcode and its bytes.
        /// </summary>
        /// <param name="opCode">the record's opcode</param>
        /// <param name="bytes">the bytes to construct the record with</param>
        public BinaryRecord(short opCode, sbyte[] bytes) : base(opCode)
        {
            arrData = bytes;
        }

        /// <summary>
        /// Constructs the record from an opcode, a flag and its bytes.
        /// </summary>
        /// <param name="opCode">the record's opcode</param>
        /// <param name="bExists">the flag passed on to the base record</param>
        /// <param name="bytes">the bytes to construct the record with</param>
        public BinaryRecord(short opCode, bool bExists, sbyte[] bytes) : base(opCode, true, bExists)
        {
            arrData = bytes;
        }
        #endregion

        #region methods
        /// <summary>
        /// Serialize the record header into the given array.
        /// </summary>
        /// <param name="data">the byte array to serialize the record into</param>
        /// <param name="offset">the offset to begin serializing the record into</param>
        /// <returns>the number of bytes written</returns>
        public override int Write(sbyte[] data, int offset)
        {
            ByteCodec.PutShort(data, offset, RecordId);
            ByteCodec.PutInt(data, offset + 2, arrData.Length);

            return 6;
        }

        ///<summary>
        ///Copies the wrapped bytes into the given array.
        ///</summary>
        /// <param name = "data">the byte array to copy into</param>
        /// <param name="offset">the offset to begin copying at</param>
        ///<returns>The number of bytes copied.</returns>
        public override int Read(sbyte[] data, int offset)
        {
            System.Array.Copy(arrData, 0, data, offset, arrData.Length);
            return arrData.Length;
        }

        /// <summary>
        /// Describes the record so it can be logged.
        /// </summary>
        /// <returns>The record as a string in "dump" style.</returns>
        public override string ToString()
        {
            MemoryStream oss = new MemoryStream();
            string dump;
			
            try
            {
                ValueFormatter.Dump(arrData, 0L, oss, 0);
                byte[] outBuffer = oss.GetBuffer();
                char[] charBuf = new char[oss.Length];

                Array.Copy(outBuffer, 0, charBuf, 0, charBuf.Length);
                dump = new string(charBuf);
            }
            catch(Exception ex)
            {
                dump = ex.ToString();
            }
            finally
            {
                try
                {
                    oss.Close();
                }
                catch (IOException e)
                {
					StreamUtil.PrintStackTrace(e, Console.Error);
                }
            }

            int key = 18;
            return string.Concat(new object[] {
                Module.DecodeString("", key), OpCode,
                Module.DecodeString("", key), TypeNames.NameOf(OpCode),
                Module.DecodeString("", key), RecordId,
                Module.DecodeString("", key), IsContinued,
                Module.DecodeString("", key), Environment.NewLine,
                dump });
        }

        ///<summary>
        ///Generates the hashcode for this record.
        ///</summary>
        ///<returns>The hashcode.</returns>
        public override int GetHashCode()
        {
            return RecordId * 11;
        }

        ///<summary>
        ///First checks the object's reference, then compares the record ids and the wrapped bytes.
        ///</summary>
        /// <param name="other">the object to test against</param>
        ///<returns>The boolean equality score</returns>
        public override bool Equals(object other)
        {
            if (this == other)
                return true;
            BinaryRecord okey;
            
            if (other is BinaryRecord)
            {
                okey = (BinaryRecord)other;
            }
            else
            {
                return false;
            }
			
            if (RecordId != okey.RecordId)
                return false;

            if (!StreamUtil.ByteComparer.AreEqual(StreamUtil.ToBytes(this.arrData), StreamUtil.ToBytes(okey.arrData)))
                return false;

            return true;
        }
        #endregion
    }

    /// <summary>
    /// A record that holds a table of equally sized elements after a six byte header.
    /// </summary>
    internal sealed class ArrayRecord : BinaryRecord
    {
        #region properties
        public int Columns
        {
            get { return ByteCodec.GetUShort(arrData, 0); }
        }

        public int Rows
        {
            get { return ByteCodec.GetUShort(arrData, 2); }
        }
        #endregion

        #region constructors
        public ArrayRecord(short opCode, sbyte[] bytes) : base(opCode, EnsureData(bytes))
        {
        }
        #endregion

        #region methods
        private static sbyte[] EnsureData(sbyte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                bytes = new sbyte[6];
            return bytes;
        }

        public short ElementSize()
        {
            return ByteCodec.GetShort(arrData, 4);
        }

        public sbyte[] GetElement(int index)
        {
            int size = ToCount(ElementSize());
            sbyte[] element = new sbyte[size];
            Array.Copy(arrData, 6 + index * size, element, 0, element.Length);
            return element;
        }

        public override string ToString()
        {
            int key = 3;
            string newLine = Environment.NewLine;
            StringBuilder buffer = new StringBuilder();
            buffer.Append(Module.DecodeString("", key) + newLine);
            buffer.Append(Module.DecodeString("", key) + Columns + newLine);
            buffer.Append(Module.DecodeString("", key) + Rows + newLine);
            buffer.Append(Module.DecodeString("", key) + ElementSize() + newLine);
            for (int i = 0; i < Columns; i++)
            {
                buffer.Append(Module.DecodeString("", key) + i + Module.DecodeString("", key) + ValueFormatter.ToHex(GetElement(i)) + newLine);
            }
            buffer.Append(Module.DecodeString("", key) + newLine);

            return string.Concat(new object[] {
                Module.DecodeString("", key), OpCode,
                Module.DecodeString("", key), TypeNames.NameOf(OpCode),
                Module.DecodeString("", key), RecordId,
                Module.DecodeString("", key), IsContinued,
                Module.DecodeString("", key), newLine,
                buffer.ToString() });
        }

        public int Read2(sbyte[] data, int offset)
        {
            short count = ByteCodec.GetShort(data, offset);
            short elementSize = ByteCodec.GetShort(data, offset + 4);
            int length = ToCount(elementSize) * count;
            if (length + 6 != arrData.Length)
                arrData = new sbyte[length + 6];
            Array.Copy(data, offset, arrData, 0, arrData.Length);
            return arrData.Length;
        }

        public static int ToCount(short value)
        {
            if (value < 0)
                return (short)(-value >> 2);
            return value;
        }
        #endregion
    }
    #endregion
}
