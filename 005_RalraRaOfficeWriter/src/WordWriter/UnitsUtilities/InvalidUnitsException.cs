/*
 * Argument-out-of-range error whose message names the rejected units value.
 */
namespace RalraRa.OfficeWriter.WordWriter.UnitsUtilities
{
	internal class InvalidUnitsException : System.ArgumentOutOfRangeException
	{
		public InvalidUnitsException(Units units) : base(units + " is not a valid type of units")
		{
		}
	}
}
