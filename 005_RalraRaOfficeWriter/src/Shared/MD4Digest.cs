using System;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The MD4 message digest (RFC 1320) of a byte array: the 16-byte id that drawing BLIP records
    /// give their pictures. The framework has no MD4, so it is computed here.
    /// </summary>
    internal sealed class MD4Digest
    {
        private readonly sbyte[] mData;
        private sbyte[] mHash;

        public MD4Digest(sbyte[] aData)
        {
            mData = aData;
        }

        /// <summary>The digest; computed on first use.</summary>
        public sbyte[] Hash
        {
            get
            {
                if (mHash == null)
                    calc();
                return mHash;
            }
        }

        public void calc()
        {
            int length = mData.Length;
            int padded = ((length + 8) / 64 + 1) * 64;
            byte[] message = new byte[padded];
            Buffer.BlockCopy(mData, 0, message, 0, length);
            message[length] = 0x80;
            long bits = (long)length * 8;
            for (int i = 0; i < 8; i++)
                message[padded - 8 + i] = (byte)(bits >> (8 * i));

            uint a = 0x67452301, b = 0xefcdab89, c = 0x98badcfe, d = 0x10325476;
            uint[] x = new uint[16];
            for (int block = 0; block < padded; block += 64)
            {
                for (int i = 0; i < 16; i++)
                    x[i] = BitConverter.ToUInt32(message, block + i * 4);
                uint aa = a, bb = b, cc = c, dd = d;

                int[] s1 = { 3, 7, 11, 19 };
                for (int i = 0; i < 16; i++)
                {
                    uint f = (b & c) | (~b & d);
                    uint t = rotl(a + f + x[i], s1[i % 4]);
                    a = d; d = c; c = b; b = t;
                }
                int[] s2 = { 3, 5, 9, 13 };
                for (int i = 0; i < 16; i++)
                {
                    int k = (i % 4) * 4 + i / 4;
                    uint g = (b & c) | (b & d) | (c & d);
                    uint t = rotl(a + g + x[k] + 0x5a827999, s2[i % 4]);
                    a = d; d = c; c = b; b = t;
                }
                int[] s3 = { 3, 9, 11, 15 };
                int[] order = { 0, 8, 4, 12, 2, 10, 6, 14, 1, 9, 5, 13, 3, 11, 7, 15 };
                for (int i = 0; i < 16; i++)
                {
                    uint h = b ^ c ^ d;
                    uint t = rotl(a + h + x[order[i]] + 0x6ed9eba1, s3[i % 4]);
                    a = d; d = c; c = b; b = t;
                }
                a += aa; b += bb; c += cc; d += dd;
            }

            byte[] hash = new byte[16];
            Buffer.BlockCopy(new[] { a, b, c, d }, 0, hash, 0, 16);
            mHash = SupportClass.ToSByteArray(hash);
        }

        private static uint rotl(uint value, int shift)
        {
            return (value << shift) | (value >> (32 - shift));
        }
    }
}
