/*
 * Turns a number into list or field text in one of six styles, chosen by the code nfc. The styles
 * are decimal, Roman numerals in upper or lower case, repeated letters in upper or lower case, and
 * English ordinal suffixes. Roman and ordinal forms both split the number into decimal digits with
 * digitize.
 */
using System;

namespace RalraRa.OfficeWriter.WordWriter
{
	class NumberFormatter
	{
		const int ARABIC       = 0,
			UPPER_ROMAN  = 1,
			LOWER_ROMAN  = 2,
			UPPER_LETTER = 3,
			LOWER_LETTER = 4,
			ORDINAL      = 5;

		public static string getNumber(int num, int nfc)
		{
			switch( nfc )
			{
				case UPPER_ROMAN:
					return toRoman(num);
				case LOWER_ROMAN:
					return toRoman(num).ToLower();
				case UPPER_LETTER:
					return toAlpha(num);
				case LOWER_LETTER:
					return toAlpha(num).ToLower();
				case ORDINAL:
					return toOrdinal(num);
				default:
					// ARABIC and any unknown code fall through to plain decimal.
					return System.Convert.ToString(num);
			}
		}

		private static string toOrdinal(int num)
		{
			int[] digits = digitize( num );
			string retVal =  System.Convert.ToString(num);
			// When the tens digit is 1 the suffix is always th. For example, 112 gives 112th,
			// while 22 gives 22nd.
			if( digits[1] == 1 )
				return retVal + "th";
			switch( digits[0] )
			{
				case 1:
					return retVal + "st";
				case 2:
					return retVal + "nd";
				case 3:
					return retVal + "rd";
				default:
					return retVal + "th";
			}
		}
		private static string toAlpha(int num)
		{
			// Letters repeat instead of carrying over. For example, 27 gives clength 1 and index
			// 0, so "AA", and 28 gives "BB".
			int clength = (num-1) / 26;
			int index = (num-1) % 26;

			char c = (char) ('A' + index);
			string retVal = System.Convert.ToString(c);
			for(int i=0; i<clength; i++)
				retVal += c;

			return retVal;
		}
		private static string toRoman(int num)
		{
			string retVal = "";
			// Values above 3999 are written in decimal instead.
			if( num <= 3999 )
			{
				// For example, 1994 gives digits {4,9,9,1}, which become M, CM, XC and IV, so
				// "MCMXCIV".
				int[] digits = digitize( num );

				//The thousands digit is easy to do and beyond,
				//it is not particularly useful.
				for(int i=0; i<digits[3]; i++)
					retVal += 'M';

				//Hundreds...
				retVal += addRomanDigits(digits[2], 'M', 'D', 'C');

				//Tens
				retVal += addRomanDigits(digits[1], 'C', 'L', 'X');

				//Ones
				retVal += addRomanDigits(digits[0], 'X', 'V', 'I');
			}
			else //too big to roman numeralize
				retVal = System.Convert.ToString(num);

			return retVal;
		}
		private static string addRomanDigits(int digit, char tens, char fives, char ones)
		{
			string retVal = "";
			// A digit of 0 matches no case and adds nothing.
			switch( digit )
			{
				case 1:
				case 2:
				case 3:
					for(int i=0; i<digit; i++)
						retVal = retVal + ones;
					break;
				case 4:
					retVal = retVal + ones + fives;
					break;
				case 5:
					retVal = retVal + fives;
					break;
				case 6:
					retVal = retVal + fives + ones;
					break;
				case 7:
					retVal = retVal + fives + ones + ones;
					break;
				case 8:
					retVal = retVal + fives + ones + ones + ones;
					break;
				case 9:
					retVal = retVal + ones + tens;
					break;
			}
			return retVal;
		}
		private static int[] digitize(int num)
		{
			int[] digits = new int[4];
			// digits[3] holds everything above the hundreds, so 12345 gives 12 there.
			digits[3] = num / 1000;
			digits[2] = ((num-(digits[3]*1000))/100);
			digits[1] = ((num-(digits[3]*1000)-(digits[2]*100))/10);
			digits[0] = (num-(digits[3]*1000)-(digits[2]*100)-(digits[1]*10));

			return digits;
		}
	}
}
