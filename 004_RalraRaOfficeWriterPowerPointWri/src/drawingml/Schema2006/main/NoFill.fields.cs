// Fields of NoFill.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class NoFill
	{
		/// <summary>
		/// Three methods with the same body, each returning CloneElement's result cast to NoFill;
		/// any of them gives the same outcome.
		/// </summary>
		internal NoFill CloneTyped() { return (NoFill)CloneElement(); }
		internal NoFill DeepCopy() { return (NoFill)CloneElement(); }
		internal NoFill CloneNoFill() { return (NoFill)CloneElement(); }
	}
}
