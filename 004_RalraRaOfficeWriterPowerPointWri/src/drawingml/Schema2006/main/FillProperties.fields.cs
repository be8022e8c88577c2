// Fields of FillProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class FillProperties
	{
		/// <summary>
		/// Returns CloneElement's result cast to FillProperties; a result of any other type makes
		/// the cast throw.
		/// </summary>
		internal FillProperties Clone() { return (FillProperties)CloneElement(); }
	}
}
