/*
 * Converts cell values read from data sources into the typed results the getters return, and maps
 * .NET column types onto OleDbType codes. Each converter is a standalone static method;
 * DataSourceWrapper sends its typed getters through them, and both wrappers use
 * DotNetTypeToOleDbType for getColumnType. Null input mostly yields null, an empty array or the
 * library default, and text is parsed in the current culture. Decimals headed for double first
 * pass through convertWithPrecision, which cuts their text to a fixed count of significant digits
 * before parsing.
 */
using System;
using System.Data.OleDb;
using System.Text;
namespace RalraRa.OfficeWriter.Shared
{

    internal static class ConvertUtil
    {
        private const int SYSTEM_TYPECODE_Boolean = 3;
        private const int SYSTEM_TYPECODE_Byte = 6;
        private const int SYSTEM_TYPECODE_Char = 4;
        private const int SYSTEM_TYPECODE_DateTime = 16;
        private const int SYSTEM_TYPECODE_DBNull = 2;
        private const int SYSTEM_TYPECODE_Decimal = 15;
        private const int SYSTEM_TYPECODE_Double = 14;
        private const int SYSTEM_TYPECODE_Empty = 0;
        private const int SYSTEM_TYPECODE_Int16 = 7;
        private const int SYSTEM_TYPECODE_Int32 = 9;
        private const int SYSTEM_TYPECODE_Int64 = 11;
        private const int SYSTEM_TYPECODE_SByte = 5;
        private const int SYSTEM_TYPECODE_Single = 13;
        private const int SYSTEM_TYPECODE_String = 18;
        private const int SYSTEM_TYPECODE_UInt16 = 8;
        private const int SYSTEM_TYPECODE_UInt32 = 10;
        private const int SYSTEM_TYPECODE_UInt64 = 12;

        public static decimal? toDecimal(object aObject)
        {
            if (aObject == null)
                return null;
            // Numeric value types go through Convert.ToDecimal; anything else is read as text with
            // NumberStyles.Any in the current culture, so "(1,234.5)" parses to -1234.5 in an
            // en-US culture and unparsable text throws rather than returning null.
            if (aObject is ValueType)
            {
                return System.Convert.ToDecimal(aObject);
            }
            return System.Decimal.Parse(aObject.ToString(), System.Globalization.NumberStyles.Any);
        }

        public static DateTime? toDate(object aObject)
        {
            if (aObject == null)
                return null;
            if (aObject is DateTime)
            {
                return (System.DateTime)aObject;
            }
            String value = aObject.ToString();
            // Only this exact pattern parses, with a 24-hour HH field; any other format gives null.
            String format = "MM/dd/yyyy HH:mm:ss";
            // Because the provider is the current culture, the '/' and ':' in the format stand for
            // that culture's date and time separators.
            System.IFormatProvider provider = System.Globalization.CultureInfo.CurrentCulture;
            try
            {
                return System.DateTime.ParseExact(value, format, provider);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Convert.ToBoolean gives false for null and accepts text only as "True" or "False" in any
        /// case; other text throws.
        /// </summary>
        public static bool toBoolean(object aObject)
        {
            return System.Convert.ToBoolean(aObject);
        }

        public static SByte[] toSBytes(object aObject)
        {
            if (aObject == null)
            {
                return new SByte[0];
            }
            // The SByte[] branch returns a fresh copy, so the caller can change the result without
            // touching the source value.
            if (aObject is SByte[])
            {
                SByte[] newSBytes = new SByte[((SByte[])aObject).Length];
                Buffer.BlockCopy((SByte[])aObject, 0, newSBytes, 0, newSBytes.Length);
                return newSBytes;
            }
            // Buffer.BlockCopy copies raw bytes, so values above 127 wrap: byte 200 becomes sbyte
            // -56.
            if (aObject is Byte[])
            {
                SByte[] newSBytes = new SByte[((Byte[])aObject).Length];
                Buffer.BlockCopy((Byte[])aObject, 0, newSBytes, 0, newSBytes.Length);
                return newSBytes;
            }
            // Any other value is turned into text and encoded with the system default encoding.
            Byte[] ss = System.Text.Encoding.Default.GetBytes(aObject.ToString());
            return SupportClass.ToSByteArray(ss);
        }

        public static Byte[] ToBytes(object aObject)
        {
            if (aObject == null)
            {
                return new Byte[0];
            }

            if (aObject is SByte[])
            {
                Byte[] newSBytes = new Byte[((SByte[])aObject).Length];
                Buffer.BlockCopy((SByte[])aObject, 0, newSBytes, 0, newSBytes.Length);
                return newSBytes;
            }

            // Unlike the SByte[] branch, a Byte[] comes back as the same array instance, so writes
            // to the result also change the value held by the source row.
            if (aObject is Byte[])
            {
                return (Byte[])aObject;
            }
            return System.Text.Encoding.Default.GetBytes(aObject.ToString());
        }

        /// <summary>
        /// Convert.ToSByte yields 0 for null and throws OverflowException outside -128..127, for
        /// example for 200.
        /// </summary>
        public static sbyte toSbyte(object aObject)
        {
            return System.Convert.ToSByte(aObject);
        }

        /// <summary>
        /// Sets the 'double' value of string to a specified precision.
        /// Replaces any digits offset from the decimal with 0's.
        /// </summary>
        private static String convertWithPrecision(String value, int offset)
        {
            // Works purely on characters: offset is the count of significant digits to keep, a
            // leading minus shifts every length by one, and digits cut from the integer part are
            // replaced by zeros so the magnitude stays the same.
            bool isNeg = value.StartsWith("-");
            int decimalIndex = value.IndexOf(".");

            if (!isNeg)
            {
                // Leading fractional zeros do not count toward the precision; with offset 3,
                // "0.000123456" counts three zeros at indexes 2 to 4 and keeps 3 + 3 + 2 = 8
                // characters, giving "0.000123".
                if (value.StartsWith("0.0"))
                {
                    // determine the amount of 0's before the first non-zero number
                    // after the decimal
                    int numSigZeros = 2;
                    int numZeros = 0;
                    for (; numSigZeros < value.Length && value[numSigZeros] == '0';
                           numSigZeros++)
                    {
                        numZeros++;
                    }

                    // if string bigger than required precision, return new
                    // string with required precision
                    if (value.Length >= (offset + numZeros + 2))
                    {
                        return value.Substring(0, offset + numZeros + 2);
                    }

                    return value;
                }

                // With offset 3, "0.123456" keeps offset + 2 = 5 characters: "0.123".
                if (value.StartsWith("0."))
                {
                    if (value.Length >= (offset + 2))
                    {
                        return value.Substring(0, offset + 2);
                    }
                    return value;
                }

                // An integer part of at least 14 digits keeps the first offset characters and pads
                // zeros up to the decimal point, dropping the fraction; with offset 15,
                // "1234567890123456.78" becomes "1234567890123450".
                if (decimalIndex >= SYSTEM_TYPECODE_Double)
                {
                    return value.Substring(0, offset) +
                            new String('0', Math.Max(0, decimalIndex - offset));
                }
                else if (decimalIndex == -1)
                {
                    // Text without a decimal point keeps offset digits and restores its length
                    // with zeros: with offset 15, the 17-digit "12345678901234567" becomes
                    // "12345678901234500".
                    if (value.Length >= offset)
                    {
                        return value.Substring(0, offset) +
                                new String('0', value.Length - offset);
                    }
                    return value;
                }
                else
                {
                    // A short integer part keeps offset digits plus the point: with offset 15,
                    // "3.14159265358979323" becomes "3.14159265358979".
                    if (value.Length >= (offset + 1))
                    {
                        return value.Substring(0, offset + 1);
                    }
                    return value;
                }
            }
            else
            {
                // The negative branches mirror the ones above with each length one character
                // longer for the sign, so "-0.000123456" with offset 3 keeps 9 characters,
                // "-0.000123".
                if (value.StartsWith("-0.0"))
                {
                    // determine the amount of 0's before the first non-zero number
                    // after the decimal
                    int numSigZeros = 3;
                    int numZeros = 0;
                    for (; numSigZeros < value.Length && value[numSigZeros] == '0';
                         numSigZeros++)
                    {
                        numZeros++;
                    }

                    // if string bigger than required precision, return new
                    // string with required precision
                    if (value.Length >= (offset + numZeros + 3))
                    {
                        return value.Substring(0, offset + numZeros + 3);
                    }

                    return value;
                }

                if (value.StartsWith("-0."))
                {
                    if (value.Length >= (offset + 3))
                    {
                        return value.Substring(0, offset + 3);

                    }
                    return value;
                }

                // Here the integer-part threshold is 15 characters counting the sign, one more
                // than in the unsigned case.
                if (decimalIndex >= SYSTEM_TYPECODE_Decimal)
                {
                    return value.Substring(0, (offset + 1)) +
                            new String('0', Math.Max(0, decimalIndex - offset - 1));
                }
                else if (decimalIndex == -1)
                {
                    if (value.Length >= (offset + 1))
                    {
                        return value.Substring(0, offset + 1) +
                                new String('0', value.Length - (offset + 1));
                    }

                    return value;
                }
                else
                {
                    if (value.Length >= (offset + 2))
                    {
                        return value.Substring(0, offset + 2);
                    }

                    return value;
                }
            }
        }

        public static double toDouble(object aObject)
        {
            if (aObject is decimal)
            {
                // fix for looping problem
                double dValue = 0;
                String value1 = aObject.ToString();
                String fixedUpValue = "";
                fixedUpValue = convertWithPrecision(value1,
                                                    SYSTEM_TYPECODE_Decimal);
                dValue = System.Double.Parse(fixedUpValue);
                return dValue;
            }
            return Convert.ToDouble(aObject);
        }

        /// <summary>
        /// Parses in the current culture; null or unparsable text, which Double.Parse rejects with
        /// an exception, comes back as null instead.
        /// </summary>
        public static double? parseDouble(String aString)
        {
            try
            {
                return System.Double.Parse(aString);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns milliseconds since 1970-01-01, treating the input as local time: the UTC offset
        /// in force on that date is subtracted, so 1970-01-01 01:00 in a zone at UTC+1 gives 0.
        /// </summary>
        private static long toTicks(System.DateTime aDateTime)
        {
            System.TimeZone tz = System.TimeZone.CurrentTimeZone;
            TimeSpan diff = tz.GetUtcOffset(aDateTime);

            long lDiff = diff.Ticks;

            //account for the local time offset from GMT at the time of the date  
            System.DateTime l1970Date = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            long dateSubTime = (aDateTime.Ticks - l1970Date.Ticks) - lDiff;

            return (dateSubTime / TimeSpan.TicksPerMillisecond);

        }

        /// <summary>
        /// Transforms a System.Type into an OleDbType.
        /// </summary>
        public static OleDbType DotNetTypeToOleDbType(System.Type type)
        {
            // Type.GetTypeCode returns TypeCode.Empty for a null type, which maps to
            // OleDbType.Empty.
            TypeCode typecode = Type.GetTypeCode(type);
            switch (typecode)
            {
                case TypeCode.Boolean:
                    return OleDbType.Boolean;
                case TypeCode.Char:
                    return OleDbType.Char;
                case TypeCode.Decimal:
                    return OleDbType.Decimal;
                case TypeCode.Double:
                    return OleDbType.Double;
                case TypeCode.Byte:
                    return OleDbType.UnsignedTinyInt;
                case TypeCode.DateTime:
                    return OleDbType.Date;
                case TypeCode.DBNull:
                    return OleDbType.Empty;
                case TypeCode.Empty:
                    return OleDbType.Empty;
                case TypeCode.Int16:
                    return OleDbType.SmallInt;
                case TypeCode.Int32:
                    return OleDbType.Integer;
                case TypeCode.Int64:
                    return OleDbType.BigInt;
                // Types without their own TypeCode are told apart by their short Name, so int?
                // (Name "Nullable`1") and any other unlisted class fall through to Variant.
                case TypeCode.Object:
                    if (type.Name == "Byte[]")
                        return OleDbType.Binary;
                    if (type.Name == "SByte[]")
                        return OleDbType.Binary;
                    if (type.Name == "Guid")
                        return OleDbType.Guid;
                    if (type.Name == "TimeSpan")
                        return OleDbType.DBTime;

                    return OleDbType.Variant;
                case TypeCode.SByte:
                    return OleDbType.TinyInt;
                case TypeCode.Single:
                    return OleDbType.Single;
                case TypeCode.String:
                    return OleDbType.VarChar;
                case TypeCode.UInt16:
                    return OleDbType.UnsignedSmallInt;
                case TypeCode.UInt32:
                    return OleDbType.UnsignedInt;
                case TypeCode.UInt64:
                    return OleDbType.UnsignedBigInt;

                // Reached only for a TypeCode value not named in the cases above.
                default:
                    return OleDbType.IUnknown;
            }
        }

        /// <summary>
        /// Transforms an object into a java data type.
        /// </summary>
        /// <returns> the java type
        /// </returns>
        public static int ObjectToJavaType(object aObject)
        {
            // The checks run in order and the first match wins; null and any reference type other
            // than String share one code, while value types not tested by name, such as long or
            // float, take the decimal code.
            if (aObject == null)
            {
                return 13;
            }
            if (aObject is String)
            {
                return 200; // TMR_STRING
            }
            if (aObject is System.Int32)
            {
                return 3; // TMR_U1
            }
            if (aObject is System.Boolean)
            {
                return 11; // TMR_BOOL
            }
            if (aObject is System.SByte)
            {
                return 16; // TMR_USTRING
            }
            if (aObject is System.Char)
            {
                return 129; // VISUAL_C_STRING
            }
            if (aObject is System.Double)
            {
                return 5; // MR_VARIANT
            }
            if (aObject is System.Decimal)
            {
                return 131; // VISUAL_C_DECIMAL
            }
            if (aObject is System.DateTime)
            {
                return 7; // DATE/MR_DATE
            }
            if (aObject is System.ValueType)
            {
                return 131; // default to decimal
            }
            return 13;
        }

        /// <summary>
        /// Converts an object to a Timestamp object.
        /// This is used only in setData functions.
        /// </summary>
        /// <param name="o">The object
        /// </param>
        public static object toTimestamp(object aObject)
        {
            if (aObject == null)
            {
                return null;
            }
            // A DateTime is returned unchanged; other values are formatted and parsed with
            // DateTime.Parse, which throws on unparsable text instead of returning null.
            if (aObject is System.DateTime)
            {
                return (System.DateTime)aObject;
            }
            else
            {
                // A string is parsed in the current culture and returned as that date.
                System.DateTime d = System.DateTime.Parse(aObject.ToString());
                // Rebuilding from Ticks gives a DateTime whose Kind is Unspecified, whatever the
                // parse produced.
                long ticks = d.Ticks;

                return new System.DateTime(ticks);
            }
        }

        /// <summary>
        /// Converts an object to a BigDecimal object.
        /// This is used only in setData functions.
        /// </summary>
        /// <param name="o">The object
        /// </param>
        public static object toBigDecimal(object aObject)
        {
            if (aObject == null)
            {
                return null;
            }
            // Value types pass through double first, and the Decimal(double) constructor keeps at
            // most 15 significant digits, so 1.23456789012345678m comes back as 1.23456789012346;
            // text is parsed with NumberStyles.Any as in toDecimal.
            if (aObject is ValueType)
            {
                return new System.Decimal(System.Convert.ToDouble(aObject));
            }
            else
            {
                return System.Decimal.Parse(aObject.ToString(), System.Globalization.NumberStyles.Any);
            }
        }

        /// <summary>
        /// Convert the specified object to a String value or null
        /// </summary>
        public static string toStringValue(object aObject)
        {
            // Null stays null rather than becoming an empty string, so getString can report a
            // missing value.
            if (aObject == null)
            {
                return null;
            }
            return aObject.ToString();
        }
    }
}
