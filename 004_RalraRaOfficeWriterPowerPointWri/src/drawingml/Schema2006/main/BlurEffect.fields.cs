// Fields of BlurEffect.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BlurEffect
	{
		/// <summary>
		/// radius is a long, flagged by hasRadius because 0 is also its default.
		/// </summary>
		internal long radius;
		internal bool hasRadius;
		internal BlurEffect Copy() { return (BlurEffect)CloneElement(); }
	}
}
