/*
 * Converts between twips and inches, centimeters or points at 1440 twips per inch and 20 per
 * point; the from-methods truncate toward zero through an int cast.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary> TwipsConverterModel provides conversion properties from 1 unit to
	/// twentieth points.
	/// </summary>
	internal class TwipsConverterModel 
	{
		public static double toInches(int twips)
		{
			return twips / 1440.0;
		}
		
		public static double toCentimeters(int twips)
		{
			return twips / 1440.0 * 2.54;
		}
		
		public static double toPoints(int twips)
		{
			return twips/20.0;
		}
		
		public static int fromInches(double inches)
		{
			return (int) (1440.0 * inches);
		}
		
		public static int fromCentimeters(double cm)
		{
			// Works through inches: 1 cm gives 1440.0 / 2.54 = 566.93, which the cast cuts to 566.
			return (int) (1440.0 * cm / 2.54);
		}
		
		public static int fromPoints(double pts)
		{
			return (int) (20.0 * pts);
		}
	}
}
