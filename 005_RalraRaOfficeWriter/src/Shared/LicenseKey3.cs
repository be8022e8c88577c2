/*
 * Encodes and decodes Layout3 keys. In this layout, 67 bits of fields are interleaved with the
 * first 33 bits of a SHA-1 hash of those fields to fill 100 bits, written as 20 five-bit Base32
 * characters in 6-4-4-6 groups. The string constructor runs StringToBitArray and
 * SplitOutHashAndCheck, then reads the fields in a fixed order. Encode writes the same fields in
 * the same order, hashes them and merges the hash back in with MergeInHash. The Read and Write
 * sequences must stay identical, and their sizes must add up to BitsOfActualData. Computer name
 * hash, CPU count and client requirement are constants that the key does not store.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;

namespace RalraRa.OfficeWriter.Shared
{
    /**
     * This is a license key class for part of the Layout 3 Key format.
     * The license key is a 20-character alpha-numeric code that is used to
     * verify that a user has a valid license to use our product. This class provides
     * a way to produce and validate a Layout 3 license key. Unlike Layout 2 keys,
     * it carries no information about the programmer or the installation.
     */

    sealed class LicenseKey3 : LicenseKey
    {
        /// <summary>
        /// Throws LicenseKeyException on a wrong symbol count, an unknown character, a hash
        /// mismatch, a format code other than Layout3 or an invalid creation date.
        /// </summary>
        public LicenseKey3(string keyString)
            : base(Format.Layout3)
        {
            BitArray data = StringToBitArray(keyString);
            data = SplitOutHashAndCheck(data);
            Int32 startIndex = 0;
            // Read returns the next length bits as an unsigned number, most significant first, and
            // advances the shared startIndex. The statements below must therefore follow the
            // encoding order.
            Func<int, int> Read = length =>
            {
                Int32 ret = GetInt(data, startIndex, length);
                startIndex += length;
                return ret;
            };

            KeyType = (Evaluation)(Byte)Read(KeyTypeSize);
            ExpirePeriod = (Expiration)(Byte)Read(ExpirePeriodSize);
            // Rejects a key whose 3-bit format field is not Layout3, even when the hash matched.
            if (Read(LicenseFormatVersionSize) != (Int32)Format.Layout3)
            {
                throw LicenseKeyException.createInvalidKey("data is improperly formatted.\n");
            }
            LicenseAuthority = (Authority)(Byte)Read(LicenseAuthoritySize);
            ProductId = (Product)(Byte)Read(ProductIdSize);
            ProductEdition = (Edition)(Byte)Read(ProductEditionSize);
            // Stored as an offset from MinMajorVersion, so the 5 bits cover versions 8 through 39.
            MajorVersion = Read(MajorVersionSize) + MinMajorVersion;
            Int32 day = Read(CreatedDaySize);
            Int32 month = Read(CreatedMonthSize);
            // The 5-bit offset is 0..31, and MinYear + 31 equals MaxYear.
            Int32 year = Read(CreatedYearSize) + MinYear;
            if (year < 1 || year > 9999)
            {
                throw LicenseKeyException.createInvalidKey("year is out of range.\n");
            }
            if (month < 1 || month > 12)
            {
                throw LicenseKeyException.createInvalidKey("month is out of range.\n");
            }
            // Day is checked against the real month length, so day 30 in month 2 is rejected here
            // rather than by DateTime.
            if (day < 1 || day > DateTime.DaysInMonth(year, month))
            {
                throw LicenseKeyException.createInvalidKey("day is out of range.\n");
            }
            try
            {
                // The setter's ArgumentOutOfRangeException derives from ArgumentException, so a
                // year outside MinYear..MaxYear is also reported as a LicenseKeyException.
                CreatedDate = new DateTime(year, month, day);
            }
            catch (ArgumentException)
            {
                throw LicenseKeyException.createInvalidKey("creation date is out of range.\n");
            }
            // These bits aren't used in this format - we must read them to advance the index into data, though
            Read(UnusedBitsSize);
            // The last 20 bits hold the serial number, 0..1048575, which matches MaxSerialNumber.
            SerialNumber = Read(SerialNumberSize);
        }

        /// <summary>
        /// Setting CreatedDate to today throws ArgumentOutOfRangeException when the current year is
        /// outside MinYear..MaxYear.
        /// </summary>
        public LicenseKey3()
            : base(Format.Layout3)
        {
            CreatedDate = DateTime.Today;
            MajorVersion = MinMajorVersion;
            KeyType = Evaluation.Eval;
            ExpirePeriod = Expiration.In30Days;
            ProductId = Product.OfficeWriterWindows;
            ProductEdition = Edition.Standard;
        }

        /// <summary>
        /// Layout3 stores no client requirement, so the getter is fixed and assignments are
        /// ignored. ComputerNameHash and MaxCpuCount behave the same way.
        /// </summary>
        public override ClientRequirement ClientInfoReq
        {
            get
            {
                return ClientRequirement.InstallationKeyMustMatch;
            }
            set
            {
            }
        }

        public override int ComputerNameHash
        {
            get
            {
                return OnlyComputerNameHash;
            }
            set
            {
            }
        }

        public override DateTime CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                // Unlike the day and month setters, this one checks the year range with
                // BoundsCheck before replacing the whole date.
                BoundsCheck("Created Date", value.Year, MinYear, MaxYear);
                _createdDate = value;
            }
        }

        public override int CreatedDay
        {
            get
            {
                return _createdDate.Day;
            }
            set
            {
                _createdDate = new DateTime(this.CreatedYear, this.CreatedMonth, value); // setting the day will throw an exception if the value is out of bounds
            }
        }

        public override int CreatedMonth
        {
            get
            {
                return _createdDate.Month;
            }
            set
            {
                if (value < 1 || value > 12)
                {
                    throw new ArgumentOutOfRangeException(string.Format("{0} is not a valid number for a month, must be between 1 and 12", value));
                }
                // Keeps the current day, so changing to month 4 while the day is 31 makes the
                // DateTime constructor throw ArgumentOutOfRangeException. Set the day first when
                // moving to a shorter month.
                _createdDate = new DateTime(CreatedYear, value, this.CreatedDay);
            }
        }

        public override int CreatedYear
        {
            get
            {
                return _createdDate.Year;
            }
            set
            {
                BoundsCheck("CreatedYear", value, MinYear, MaxYear);
                // Keeps the month and day, so moving day 29 of month 2 to a non-leap year throws.
                _createdDate = new DateTime(value, this.CreatedMonth, this.CreatedDay);
            }
        }

        public override Expiration ExpirePeriod
        {
            get;
            set;
        }

        public override Evaluation KeyType
        {
            get;
            set;
        }

        public override Authority LicenseAuthority
        {
            get;
            set;
        }

        /// <summary>
        /// Not range-checked here. Encode stores MajorVersion - MinMajorVersion in 5 bits, so only
        /// versions 8..39 survive a round trip.
        /// </summary>
        public override int MajorVersion
        {
            get;
            internal set;
        }

        public override int MaxCpuCount
        {
            get
            {
                return OnlyMaxCpuCount;
            }
            set
            {
            }
        }

        public override Product ProductId
        {
            get;
            internal set;
        }

        public override int SerialNumber
        {
            get
            {
                return _serialNumber;
            }
            set
            {
                // Limits the value to what the 20-bit field can hold.
                BoundsCheck("SerialNumber", value, MinSerialNumber, MaxSerialNumber);
                _serialNumber = value;
            }
        }

        public override Edition ProductEdition
        {
            get;
            set;
        }

        public override bool SupportsEditions
        {
            get { return true; }
        }

        #region Implementation - this is the inner guts of how this is done - don't access the following

        private const Format LicenseFormatVersion = Format.Layout3;
        private const int OnlyMaxCpuCount = 32;
        private const int OnlyComputerNameHash = 0;
        private const int MinYear = 2010;
        private const int MaxYear = 2041;
        private const int MinMajorVersion = 8;
        private const int MinSerialNumber = 000000000;
        private const int MaxSerialNumber = 1048575;
        /// <summary>
        /// 100 total bits are 67 data bits plus 33 hash bits. Twenty 5-bit characters carry them,
        /// or 23 characters with the three dashes.
        /// </summary>
        private const int TotalBits = 100;
        private const int BitsOfActualData = 67;
        private const int ChecksumSize = 33;
        private const int BytesOfActualData = 9;
        private const int IndexToResumeHashes = 9;
        private const int IndexToStartDataOnly = 4;
        private const int NumberOfEncodedCharacters = 20;
        private const int LengthOfEncodedStringWithDashes = 23;
        /// <summary>
        /// Field widths in encoding order. They sum to 67: 1+2+3+4+4+4+5+5+4+5+10+20.
        /// </summary>
        private const int KeyTypeSize = 1;
        private const int ExpirePeriodSize = 2;
        private const int LicenseFormatVersionSize = 3;
        private const int LicenseAuthoritySize = 4;
        private const int ProductIdSize = 4;
        private const int ProductEditionSize = 4;
        private const int MajorVersionSize = 5;
        private const int CreatedDaySize = 5;
        private const int CreatedMonthSize = 4;
        private const int CreatedYearSize = 5;
        /// <summary>
        /// Ten bits that Encode writes as zero and the decoder reads past.
        /// </summary>
        private const int UnusedBitsSize = 8+2;
        private const int SerialNumberSize = 20;
        
        private DateTime _createdDate;
        private Int32 _serialNumber;
        /// <summary>
        /// Throws ArgumentOutOfRangeException naming the property, product, major version, allowed
        /// range and rejected value. Both ends of the range are allowed.
        /// </summary>
        private void BoundsCheck(string property, int value, int minValue, int maxValue)
        {
            if ((value < minValue) || (value > maxValue))
            {
                throw new ArgumentOutOfRangeException(string.Format("{2} must have a value between {3} and {4}, for License Keys for {0} v.{1} but you tried to set it to {5}", this.GetProductName(), MajorVersion, property, minValue, maxValue, value));
            }
        }

        /// <summary>
        /// BitArray.CopyTo packs the bits eight per byte, starting at the low bit, so the 67 bits
        /// fill the first 9 bytes and the rest stay zero. The SHA-1 of the whole buffer comes back
        /// as 160 bits. Encode and decode hash the same buffer shape.
        /// </summary>
        private static BitArray GetHash(BitArray bitArray)
        {
            Byte[] resultBytes = new Byte[BitsOfActualData];
            bitArray.CopyTo(resultBytes, 0);
            SHA1CryptoServiceProvider crypto = new SHA1CryptoServiceProvider();
            return new BitArray(crypto.ComputeHash(resultBytes));
        }

        /// <summary>
        /// Separates the 33 hash bits from the 67 data bits, recomputes SHA-1 over the data and
        /// compares it bit by bit with the leading 33 bits of the digest. The first difference
        /// throws.
        /// </summary>
        private static BitArray SplitOutHashAndCheck(BitArray merged)
        {
            BitArray data;
            BitArray hashFromString = SplitOutHash(merged, out data);
            BitArray calculatedHash = GetHash(data);
            if (calculatedHash.Length < hashFromString.Length)
            {
                throw LicenseKeyException.createInvalidKey("CRC does not match.\n");
            }
            for (Int32 bit = 0; bit < hashFromString.Length; bit++)
            {
                if (hashFromString[bit] != calculatedHash[bit])
                {
                    throw LicenseKeyException.createInvalidKey("CRC does not match.\n");
                }
            }
            return data;
        }

        /// <summary>
        /// Positions 0 and 3 hold hash bits 0-1, and positions 1-2 and 4-8 hold data bits 0-6. From
        /// position 9 on, each index divisible by 3 is hash bit i/3 - 1 and the rest continue the
        /// data. Example: index 9 is hash bit 2, indices 10 and 11 are data bits 7 and 8, and index
        /// 99 is hash bit 32.
        /// </summary>
        private static BitArray SplitOutHash(BitArray merged, out BitArray data)
        {
            BitArray hash = new BitArray(ChecksumSize);
            data = new BitArray(BitsOfActualData);
            hash[0] = merged[0];
            data[0] = merged[1];
            data[1] = merged[2];
            hash[1] = merged[3];
            Int32 i;
            for (i = IndexToStartDataOnly; i < IndexToResumeHashes; i++)
            {
                data[i - 2] = merged[i];
            }
            Int32 dataIndex = IndexToResumeHashes - 2;
            for (i = IndexToResumeHashes; i < TotalBits; i++)
            {
                if (i % 3 == 0)
                {
                    hash[i / 3 - 1] = merged[i];
                }
                else
                {
                    data[dataIndex++] = merged[i];
                }
            }
            return hash;
        }

        /// <summary>
        /// Reads length bits most significant first; bits 1,0,1 give 5.
        /// </summary>
        private static int GetInt(BitArray bitArray, int startIndex, int length)
        {
            Int32 ret = 0;
            for (Int32 index = 0; index < length; index++)
            {
                ret <<= 1;
                if (bitArray[startIndex + index])
                {
                    ret |= 1;
                }
            }
            return ret;
        }

        /// <summary>
        /// Puts each bit where SplitOutHash expects it. destIndex1 starts at 2 because hash bits
        /// 0-1 already went to positions 0 and 3.
        /// </summary>
        private static BitArray MergeInHash(BitArray data, BitArray hash)
        {
            BitArray retVal = new BitArray(TotalBits);
            retVal[0] = hash[0];
            retVal[1] = data[0];
            retVal[2] = data[1];
            retVal[3] = hash[1];
            Int32 srcIndex;
            for (srcIndex = IndexToStartDataOnly; srcIndex < IndexToResumeHashes; srcIndex++)
            {
                retVal[srcIndex] = data[srcIndex - 2];
            }
            Int32 destIndex1 = 2;
            Int32 destIndex2 = IndexToResumeHashes - 2;
            for (srcIndex = IndexToResumeHashes; srcIndex < TotalBits; srcIndex++)
            {
                retVal[srcIndex] = (srcIndex % 3 == 0) ? hash[destIndex1++] : data[destIndex2++];
            }
            return retVal;
        }

        /// <summary>
        /// Dashes are skipped wherever they appear, so only the count of 20 symbols is checked, not
        /// the dash positions. Each symbol becomes five bits, most significant first. A 21st
        /// symbol, or fewer than 20, throws.
        /// </summary>
        private static BitArray StringToBitArray(String keyString)
        {
            BitArray bitArray = new BitArray(TotalBits);
            Int32 j = 0;
            foreach (Char c in keyString)
            {
                if (j >= NumberOfEncodedCharacters)
                {
                    throw LicenseKeyException.createInvalidKey("Invalid license key format.  Correct format is of the form: XXXXXX-XXXX-XXXX-XXXXXX.\n");
                }
                if (c != '-')
                {
                    Int32 value = CharValue(c);
                    if (value == -1)
                    {
                        throw LicenseKeyException.createInvalidKey("data is improperly formatted.\n");
                    }
                    bitArray[(j * 5) + 0] = ((value >> 4) % 2) == 1;
                    bitArray[(j * 5) + 1] = ((value >> 3) % 2) == 1;
                    bitArray[(j * 5) + 2] = ((value >> 2) % 2) == 1;
                    bitArray[(j * 5) + 3] = ((value >> 1) % 2) == 1;
                    bitArray[(j * 5) + 4] = (value % 2) == 1;
                    j++;
                }
            }
            if (j < NumberOfEncodedCharacters)
            {
                throw LicenseKeyException.createInvalidKey("Invalid license key format.  Correct format is of the form: XXXXXX-XXXX-XXXX-XXXXXX.\n");
            }
            return bitArray;
        }

        /// <summary>
        /// Emits 20 Base32 symbols from consecutive 5-bit groups and adds a dash before symbols 6,
        /// 10 and 14.
        /// </summary>
        private static String BitArrayToString(BitArray merged)
        {
            StringBuilder key = new StringBuilder(LengthOfEncodedStringWithDashes);
            for (Int32 i = 0; i < NumberOfEncodedCharacters; i++)
            {
                switch (i)
                {
                    case 6:
                    case 10:
                    case 14:
                        key.Append('-');
                        break;
                    default:
                        break;
                }
                key.Append(Base32[GetInt(merged, i * 5, 5)]);
            }
            return key.ToString();
        }

        /// <summary>
        /// Inside this class, Action and Func resolve to these nested delegates rather than the
        /// System types.
        /// </summary>
        private delegate void Action<T1, T2>(T1 param1, T2 param2);

        private delegate TResult Func<T, TResult>(T param1);

        #endregion

        #region serialization

        public override string Encode()
        {
            BitArray withoutChecksum = new BitArray(BitsOfActualData);
            Int32 startIndex = 0;
            // Write stores the low length bits of data, most significant first, at startIndex and
            // then advances it. Its order must match the Read calls in the string constructor.
            Action<Int32, Int32> Write = (length, data) =>
            {
                for (Int32 i = 0; i < length; i++)
                {
                    withoutChecksum[startIndex + i] = (((data >> (length - i - 1)) % 2) == 1);
                }
                startIndex += length;
            };
            Write(KeyTypeSize, (Byte)KeyType);
            Write(ExpirePeriodSize, (Byte)ExpirePeriod);
            Write(LicenseFormatVersionSize, (Int32)Format.Layout3);
            Write(LicenseAuthoritySize, (Int32)LicenseAuthority);
            Write(ProductIdSize, (Int32)ProductId);
            Write(ProductEditionSize, (Int32)ProductEdition);
            Write(MajorVersionSize, (Int32)(MajorVersion - MinMajorVersion));
            Write(CreatedDaySize, CreatedDay);
            Write(CreatedMonthSize, CreatedMonth);
            Write(CreatedYearSize, (Int32)(CreatedYear - MinYear));
            Write(UnusedBitsSize, 0);
            Write(SerialNumberSize, (Int32)SerialNumber);
            // The hash covers the 67 field bits before merging, which is exactly what
            // SplitOutHashAndCheck recomputes.
            BitArray hash = GetHash(withoutChecksum);
            BitArray merged = MergeInHash(withoutChecksum, hash);
            String result = BitArrayToString(merged);
            return result;
        }

        #endregion

        public override string ToString()
        {
            return Encode();
        }
    }
}
