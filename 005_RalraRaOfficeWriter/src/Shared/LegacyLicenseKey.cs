/*
 * Packs license fields into a six-short array and converts that array to and from a 23-character
 * dashed key string. The field properties read and write bit ranges inside the shorts. Decode
 * turns the text into 5-bit symbols and then 12 bytes, undoes the byte XOR for Layout2, rebuilds
 * the shorts, picks LicenseKey1 or LicenseKey2 from the format bits and checks a 13-bit weighted
 * checksum. Encode runs the same path in reverse: it stamps the format into data[0] and writes the
 * checksum into the upper 13 bits of data[0]. The year fields depend on MajorVersion and
 * ProductId, so set those before a year is written or read.
 */
namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Base for the short-array layouts. Decode hands the rebuilt array to LicenseKey1 or
    /// LicenseKey2, and the properties below share it: data[0] holds the format and checksum,
    /// data[1] the key type and major version, data[2] the creation date and expiry code, data[3]
    /// the computer name hash and data[5] the fourth year bit.
    /// </summary>
    internal abstract class LegacyLicenseKey : LicenseKey
    {
        /**
         * The primary license key class -- a subclass that appears in the contract
         * of this class. It contains a 6-short array with details on a particular
         * license. Upon parsing, a RawLicenseKey will select the appropriate 
         * implementing class (1 or 2) based on the license key format stored
         * in the key itself. The CRC is also calculated for validation.
         * 
         * Developed as part of the License Generator prototype project.
        */

        #region Private Vars

        private const bool debug = false;

        /// <summary>
        /// Six 16-bit words. Each field below is a bit slice of one entry, so every setter except
        /// ComputerNameHash masks out its own bits and keeps the rest of the word.
        /// </summary>
        protected short[] data;

        /// <summary>
        /// Year bounds. The Old pair applies by default, and the New pair applies to the product
        /// and version combinations tested in MinYear and MaxYear. Only the Year part of each value
        /// is used.
        /// </summary>
        public static System.DateTime OldMinDate = new System.DateTime(2003, 1, 1);
        public static System.DateTime OldMaxDate = new System.DateTime(2010, 12, 31);
        public static System.DateTime NewMinDate = new System.DateTime(2008, 1, 1);
        public static System.DateTime NewMaxDate = new System.DateTime(2015, 12, 31);

        #endregion

        protected LegacyLicenseKey(Format licenseFormat)
            : base(licenseFormat)
        {
        }

        public override int ComputerNameHash
        {
            get
            {
                // Masking with 0xffff turns the signed short into 0..65535, so a stored -1 reads
                // back as 65535.
                return data[3] & 0xffff;
            }
            set
            {
                // Accepts the full unsigned 16-bit range. Values above 32767 become negative
                // shorts when cast but keep their bit pattern, which the getter restores.
                if (value < 0 || value > 0xffff)
                {
                    throw LicenseKeyException.createInvalidKey("computer name hash is invalid.\n");
                }
                data[3] = (short)value;
            }
        }

        /**
         * Cycle redundancy check -- A checksum used to determine the validity of a license
         * key. If the CRC stored in the key does not equal the CRC computed from
         * the key's bytes, then the key has been tampered with.
        */
        public int Crc
        {
            get
            {
                // The checksum sits in bits 3-15 of data[0], above the 3-bit format code. Because
                // data[0] is built with m1[0] as its low byte and m1[1] as its high byte, the
                // checksum's low 5 bits come from m1[0] and its high 8 bits from m1[1].
                return (data[0] >> 3) & 0x1fff;
            }
        }

        public override System.DateTime CreatedDate
        {
            get
            {
                // An impossible combination such as day 31 in month 2 makes the DateTime
                // constructor throw ArgumentOutOfRangeException.
                return new System.DateTime(CreatedYear, CreatedMonth, CreatedDay);
            }
            set
            {
                // Writes through the field setters so each range check applies. A year outside
                // MinYear..MaxYear throws before month and day are touched.
                CreatedYear = value.Year;
                CreatedMonth = value.Month;
                CreatedDay = value.Day;
            }
        }

        public override int CreatedDay
        {
            get
            {
                // Day occupies bits 0-4 of data[2], so a read gives 0..31.
                return data[2] & 0x1f /*( 0000000000011111 )*/;
            }
            set
            {
                // Only 1..31 is checked here, with no regard to the month.
                if (value < 1 || value > 31)
                {
                    throw LicenseKeyException.createInvalidKey("day is out of range.\n");
                }
                // 0xffe0 clears the five day bits and keeps the rest of data[2].
                data[2] = (short)((data[2] & 0xffe0 /* (1111111111100000) */) | value);
            }
        }

        public override int CreatedMonth
        {
            get
            {
                // Month is read from bits 5-8 of data[2].
                return (data[2] >> 5) & 0xf;
            }
            set
            {
                if (value < 1 || value > 12)
                {
                    throw LicenseKeyException.createInvalidKey("month is out of range.\n");
                }

                data[2] = (short)((data[2] & 0xfc1f /* (1111110000011111)  */) | (value << 5));
            }
        }

        public override int CreatedYear
        {
            get
            {
                // Gives the offset from MinYear. Bits 9-11 of data[2] supply 0..7, and
                // CreatedYearFourthBit adds 8 when data[5] bit 3 counts and is set, so the newer
                // combinations span 0..15 and the others 0..7.
                return MinYear + ((data[2] >> 9 & 0x7) |
                    CreatedYearFourthBit);
            }
            set
            {
                int min = MinYear;
                if (value < min || value > MaxYear)
                {
                    throw LicenseKeyException.createInvalidKey("year is out of range.\n");
                }
                // Example: value MinYear + 11 gives yearBits 11 (binary 1011). Its low three bits,
                // 3, go to data[2] bits 9-11, and the 8 goes to data[5] bit 3.
                int yearBits = value - min;

                data[2] = (short)((data[2] & (0xffff - (0x7 << 9))) | ((yearBits & 0x7) << 9));
                data[5] = (short)((data[5] & (0xffff - 0x0008 /* ([0000000000001000]) */ )) | (yearBits & 0x8));
            }
        }

        protected int CreatedYearFourthBit
        {
            get
            {
                // Returns 0 or 8. The data[5] year bit counts only for ExcelWriterWindows from
                // major version 7, and for OfficeWriterWindows or WordWriterWindows from version
                // 4. MinYear and MaxYear use the same test to choose the New or Old bounds.
                if (this.MajorVersion >= 7 && this.ProductId == Product.ExcelWriterWindows)
                {
                    return data[5] & 0x0008 /*( 0000000000001000 )*/ ;
                }

                else if ((this.MajorVersion >= 4) &&
                    (ProductId == Product.OfficeWriterWindows ||
                    ProductId == Product.WordWriterWindows))
                {
                    return data[5] & 0x0008 /*( 0000000000001000 )*/ ;
                }

                else
                {
                    return 0;
                }
            }
        }

        protected int MinYear
        {
            get
            {
                // Same product and version test as CreatedYearFourthBit, so the lower bound
                // follows the same split.
                if (this.MajorVersion >= 7 && this.ProductId == Product.ExcelWriterWindows)
                {
                    return NewMinDate.Year;
                }

                else if ((this.MajorVersion >= 4) &&
                    (ProductId == Product.OfficeWriterWindows ||
                    ProductId == Product.WordWriterWindows))
                {
                    return NewMinDate.Year;
                }

                else
                {
                    return OldMinDate.Year;
                }
            }
        }

        protected int MaxYear
        {
            get
            {
                // Mirrors MinYear, but uses the matching Max dates.
                if (this.MajorVersion >= 7 && this.ProductId == Product.ExcelWriterWindows)
                {
                    return NewMaxDate.Year;
                }

                else if ((this.MajorVersion >= 4) &&
                    (ProductId == Product.OfficeWriterWindows ||
                    ProductId == Product.WordWriterWindows))
                {
                    return NewMaxDate.Year;
                }

                else
                {
                    return OldMaxDate.Year;
                }
            }
        }

        public short[] Data
        {
            get
            {
                // Returns the live array, not a copy, so writes through it change this key. Encode
                // relies on this when it sets the format bits.
                return data;
            }
        }

        public override Expiration ExpirePeriod
        {
            get
            {
                short val = data[2];
                // Shifting a negative short copies the sign bit into the high bits, so & 0x3 is
                // needed to keep only bits 14-15.
                val = (short)((val >> 14) & 0x3); // ( 1100000000000000 )
                return (Expiration)(byte)(val);
            }
            set
            {
                // Expiry codes 0..3 fit the two top bits of data[2].
                if (value < 0 || (byte)value > 3)
                {
                    throw LicenseKeyException.createInvalidKey("expire code is out of range.\n");
                }
                short v = data[2];
                // 0x3FFF keeps bits 0-13 and clears the old expiry code before the new one is ORed
                // in at bit 14.
                v = (short)(v & 0x3FFF /* (0011111111111111 )*/);
                v |= (short)((byte)value << 14);
                data[2] = v;
            }
        }

        public override Evaluation KeyType
        {
            get
            {
                short val = data[1];
                // Key type is bit 0 of data[1].
                val &= 0x1 /* ( 0000000000000001 ) */;
                return (Evaluation)(byte)val;
            }
            set
            {
                // Only the two enum members are accepted, because one bit can hold only two
                // values.
                if (value != Evaluation.Eval && value != Evaluation.Permanent)
                {
                    throw LicenseKeyException.createInvalidKey("key type is out of range.\n");
                }
                data[1] = (short)((data[1] & (0xffff - 0x1 /* ( 0000000000000001 ) */)) | (short)(byte)value);
            }
        }

        public override int MajorVersion
        {
            get
            {
                short val = data[1];
                // Major version is the 3-bit field at bits 7-9 of data[1], giving 0..7.
                // CreatedYear and the year bounds change with it.
                val = (short)((val >> 7) & 0x7);
                return val;
            }
            internal set
            {
                if (value < 0 || value > 7)
                {
                    throw LicenseKeyException.createInvalidKey("version is out of range.\n");
                }
                data[1] = (short)((data[1] & (0xffff - (0x7 << 7))) | ((short)value << 7));
            }
        }

        /*	Binary dump of the data shorts, used while debugging.
        */
        public string BinaryDump
        {
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // Each short is written most significant bit first as 16 digits, then split into
                // four groups of four.
                for (int i = 0; i < data.Length; i++)
                {
                    System.Text.StringBuilder sbData = new System.Text.StringBuilder("XXXXXXXXXXXXXXXX");
                    short s = data[i];
                    for (int bit = 0; bit < 16; bit++)
                    {
                        int val = (s >> (15 - bit)) & 0x01;
                        if (val == 0)
                        {
                            sbData[bit] = '0';
                        }
                        else if (val == 1)
                        {
                            sbData[bit] = '1';
                        }
                        else
                        {
                            throw new System.ApplicationException();
                        }
                    }
                    // Dashes are inserted from the right so the earlier positions are not shifted.
                    // For example, 0x0001 becomes 0000-0000-0000-0001.
                    sbData.Insert(12, '-');
                    sbData.Insert(8, '-');
                    sbData.Insert(4, '-');
                    sb.Append(sbData + " = data[" + i + "]\n");
                }
                return sb.ToString();
            }
        }

        #region Private Interface

        /// <summary>
        /// Combines two bytes into one short, with lsb as the low byte and msb as the high byte.
        /// Casting through byte stops sign extension: lsb -1 (0xFF) with msb 1 gives 0x01FF = 511.
        /// </summary>
        private static short createShort(sbyte lsb, sbyte msb)
        {
            byte low = (byte)lsb;
            byte high = (byte)msb;
            ushort val = 0;
            val = (ushort)(val | (low & 0xFF));
            val = (ushort)(val | (high << 8));
            return (short)val;
        }

        #endregion

        /**
         * Parses a String encoded license key and returns it as a LicenseKey 
         * object.
         * 
         * @param license The encoded license key
         * @return The LicenseKey representation of the License that it was generated
         * from.
         * @throws LicenseKeyException if the license key is invalid.
        */

        public static LegacyLicenseKey Decode(string keyString)
        {

            /*  Convert encoded key to binary key
             */
            if (keyString.Length != 23)
            {
                throw LicenseKeyException.createInvalidKey("format is out of range.\n");
            }
            // The key must be 23 characters long with dashes at indices 6, 11 and 16. This is the
            // 6-4-4-6 grouping that Encode produces.
            if (keyString[6] != '-' ||
                keyString[11] != '-' ||
                keyString[16] != '-')
            {
                throw LicenseKeyException.createInvalidKey("Invalid license key format.  Correct format is of the form: XXXXXX-XXXX-XXXX-XXXXXX.\n");
            }
            // j walks the input while i fills c. At a dash index j steps over the dash, so c
            // receives the 20 symbol characters in order.
            int j = 0;
            char[] c = new char[20];
            int i;
            for (i = 0; i < c.Length; i++)
            {
                switch (j)
                {
                    case 6:
                    case 11:
                    case 16:
                        j++;
                        break;
                    default:
                        break;
                }
                c[i] = keyString[j];
                j++;
            }
            int[] value = new int[20];
            for (i = 0; i < value.Length; i++)
            {
                // CharValue maps a character to its symbol value or to -1. Any unknown character
                // rejects the key.
                int chrValue = CharValue(c[i]);
                if (chrValue == -1)
                {
                    throw LicenseKeyException.createInvalidKey("data is improperly formatted.\n");
                }
                value[i] = chrValue;
            }

            /*	Covert to bits
             */
            int[] bits = new int[100];

            // Each symbol expands to five bits, most significant first, giving 100 bits.
            for (int index = 0; index < value.Length; index++)
            {
                int num = value[index];
                bits[index * 5 + 0] = (num >> 4) & 1;
                bits[index * 5 + 1] = (num >> 3) & 1;
                bits[index * 5 + 2] = (num >> 2) & 1;
                bits[index * 5 + 3] = (num >> 1) & 1;
                bits[index * 5 + 4] = (num >> 0) & 1;
            }
            /*	Convert to M1
             */
            sbyte[] m1 = new sbyte[12];
            // Only the first 96 bits become the 12 bytes of m1. Bits 96-99 are the zero padding
            // that Encode writes.
            for (int index = 0; index < m1.Length; index++)
            {
                byte b0 = (byte)(bits[index * 8 + 0] << 7);
                byte b1 = (byte)(bits[index * 8 + 1] << 6);
                byte b2 = (byte)(bits[index * 8 + 2] << 5);
                byte b3 = (byte)(bits[index * 8 + 3] << 4);
                byte b4 = (byte)(bits[index * 8 + 4] << 3);
                byte b5 = (byte)(bits[index * 8 + 5] << 2);
                byte b6 = (byte)(bits[index * 8 + 6] << 1);
                byte b7 = (byte)(bits[index * 8 + 7] << 0);
                m1[index] = (sbyte)(b0 | b1 | b2 | b3 | b4 | b5 | b6 | b7);
            }

            /*
             * Un-Xor the encoded bits using the CRC
             */

            short tmp = createShort(m1[0], m1[1]);
            // The format code is the low three bits of m1[0]. m1[1] is the high checksum byte and
            // is itself never XORed.
            Format format = (Format)(byte)(tmp & 0x7);

            // Encode XORed bytes 2..11 with m1[1] for this format. XORing them again with the same
            // byte restores them before the shorts are rebuilt and the checksum is computed.
            if (format == Format.Layout2)
            {
                sbyte[] orig = new sbyte[10];
                sbyte[] key = new sbyte[10];
                System.Buffer.BlockCopy(m1, 2, orig, 0, orig.Length);
                for (int index = 0; index < key.Length; index++)
                {
                    key[index] = m1[1];
                }
                sbyte[] m1unxored = xor(orig, key);

                System.Buffer.BlockCopy(m1unxored, 0, m1, 2, m1unxored.Length);
            }

            /*	Convert to short
             */
            short[] m2 = new short[6];
            // Bytes pair up little-endian into shorts 0..3. Bytes 8-9 go to data[5] and bytes
            // 10-11 to data[4], the same swapped order that Encode uses.
            for (int index = 0; index < 4; index++)
            {
                sbyte second = m1[index * 2];
                sbyte first = m1[index * 2 + 1];
                m2[index] = createShort(second, first);
            }
            m2[5] = createShort(m1[8], m1[9]);
            m2[4] = createShort(m1[10], m1[11]);

            /*	Create Key Object
             */
            LegacyLicenseKey key2;
            // Layout1 gets LicenseKey1. Layout2 and any other format code fall through to
            // LicenseKey2.
            switch (format)
            {
                case Format.Layout1:
                    key2 = new LicenseKey1(m2);
                    break;
                case Format.Layout2:
                default:
                    key2 = new LicenseKey2(m2);
                    break;
            }

            /*
             * Compute CRC
             */
            int computedCrc = 0;

            // Weighted sum of bytes 2..11, each multiplied by its index and kept below 8192 to fit
            // 13 bits. One subtraction is enough because a single term is at most 255*11 = 2805.
            // Example: if only byte 2 = 10 and byte 3 = 1 are nonzero, the sum is 10*2 + 1*3 = 23.
            for (int count = 2; count < 12; count++)
            {
                computedCrc += (m1[count] & 0xff) * count;
                if (computedCrc > 8191) computedCrc -= 8192;
            }

            // Compared with the 13 bits that Crc reads from data[0]. Any mismatch throws.
            if (computedCrc != key2.Crc)
            {
                throw LicenseKeyException.createInvalidKey("CRC does not match.\n");
            }
            return key2;
        }

        /// <summary>
        /// Sums the UTF-8 bytes of the string modulo 65536, which fits the ComputerNameHash range.
        /// For example, "abc" gives 97 + 98 + 99 = 294, and a multi-byte character adds each of its
        /// bytes.
        /// </summary>
        public static int getHashValue(string string_Renamed)
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(string_Renamed);
            int hash = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                hash += (bytes[i] & 0xff);
                if (hash > 65535)
                {
                    hash -= 65536;
                }
            }
            return hash;
        }

        public void printBinaryDump()
        {
            System.Console.Out.WriteLine(BinaryDump);
        }

        #region Serialization

        public override string Encode()
        {
            short[] sdata = Data;
            // Stamps LicenseFormat into bits 0-2 of data[0] in place. Because Data returns the
            // live array, this key's own data changes.
            sdata[0] = (short)((sdata[0] & ~(0x7)) | ((byte)LicenseFormat));

            // Convert short array to byte array / m2 -> m1

            sbyte[] m1 = new sbyte[12];
            // Splits each short into its low byte then its high byte. data[5] is written before
            // data[4], matching the swapped order in Decode.
            for (int i = 0; i < 4; ++i)
            {
                m1[i * 2] = (sbyte)(sdata[i] & 0xFF);
                m1[i * 2 + 1] = (sbyte)((sdata[i] >> 8) & 0xFF);
            }
            m1[8] = (sbyte)(sdata[5] & 0xFF);
            m1[9] = (sbyte)((sdata[5] >> 8) & 0xFF);
            m1[10] = (sbyte)(sdata[4] & 0xFF);
            m1[11] = (sbyte)((sdata[4] >> 8) & 0xFF);

            /*
             * Precompute CRC
             */
            int crcTmp = 0;
            // The checksum is computed over the plain bytes 2..11 before any XOR. This matches
            // Decode, which checks the checksum after un-XORing.
            for (int count = 2; count < 12; count++)
            {
                crcTmp += (m1[count] & 0xff) * count;
                if (crcTmp > 8191) crcTmp -= 8192;
            }

            // The low 5 checksum bits go to m1[0] bits 3-7 beside the format code, and the high 8
            // bits become m1[1]. Together they form the data[0] bits 3-15 that Crc reads.
            m1[0] = (sbyte)((m1[0] & 0x07) | ((crcTmp & 0x1f) << 3));
            m1[1] = (sbyte)(crcTmp >> 5);

            // Every format code above Layout1 XORs bytes 2..11 with the high checksum byte m1[1].
            if (((byte)LicenseFormat) > 0 /*Format.Layout1*/)
            {
                sbyte[] orig = new sbyte[10];
                sbyte[] key = new sbyte[10];
                System.Buffer.BlockCopy(m1, 2, orig, 0, orig.Length);
                for (int i = 0; i < key.Length; ++i)
                {
                    key[i] = m1[1];
                }
                sbyte[] m1xored = xor(orig, key);
                System.Buffer.BlockCopy(m1xored, 0, m1, 2, m1xored.Length);
            }

            // Now convert bytes to bits

            int[] bits = new int[100];
            // Bytes expand to bits most significant first. The & 1 drops the sign extension from
            // the sbyte shift.
            for (int i = 0; i < 12; ++i)
            {
                sbyte b = m1[i];
                bits[i * 8 + 0] = (b >> 7) & 1;
                bits[i * 8 + 1] = (b >> 6) & 1;
                bits[i * 8 + 2] = (b >> 5) & 1;
                bits[i * 8 + 3] = (b >> 4) & 1;
                bits[i * 8 + 4] = (b >> 3) & 1;
                bits[i * 8 + 5] = (b >> 2) & 1;
                bits[i * 8 + 6] = (b >> 1) & 1;
                bits[i * 8 + 7] = (b >> 0) & 1;
            }
            /* padding on the 4 remaining bits -- 12*8 = 96 bits of data, but the
               20 characters of 5 bits each hold 100 bits */
            bits[96] = 0;
            bits[97] = 0;
            bits[98] = 0;
            bits[99] = 0;

            // Now convert bits to characters

            System.Text.StringBuilder sb = new System.Text.StringBuilder("XXXXXXXXXXXXXXXXXXXX");
            // Each group of five bits forms a value 0..31, used as an index into Base32.
            for (int i = 0; i < 20; ++i)
            {
                // compute number to be looked up in Base32 array
                int bit000 = bits[i * 5 + 0] << 4;
                int bit001 = bits[i * 5 + 1] << 3;
                int bit010 = bits[i * 5 + 2] << 2;
                int bit011 = bits[i * 5 + 3] << 1;
                int bit100 = bits[i * 5 + 4];
                int val = bit000 | bit001 | bit010 | bit011 | bit100;

                // correct character for this byte
                sb[i] = Base32[val];
            }
            // Inserting from the right keeps the earlier indices valid. The result is 6-4-4-6
            // groups in the 23-character form that Decode requires.
            sb.Insert(14, '-');
            sb.Insert(10, '-');
            sb.Insert(6, '-');

            return sb.ToString();
        }

        public override string ToString()
        {
            // Calls Encode, so converting a key to text also rewrites the format bits of data[0].
            return Encode();
        }

        /// <summary>
        /// XORs data with key byte by byte. Returns null when key is shorter than data; both
        /// callers pass 10-byte arrays.
        /// </summary>
        private static sbyte[] xor(sbyte[] data, sbyte[] key)
        {
            if (data.Length > key.Length)
            {
                return null;
            }

            sbyte[] res = new sbyte[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                res[i] = (sbyte)(data[i] ^ key[i]);
            }
            return res;
        }

        #endregion
    }
}
