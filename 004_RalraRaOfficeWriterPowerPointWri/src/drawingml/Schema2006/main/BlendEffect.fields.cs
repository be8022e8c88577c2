// Fields of BlendEffect.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BlendEffect
	{
		internal bool hasBlend;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Blip2 cont;
		/// <summary>
		/// Copies through CloneElement and casts back; blend is a string whose presence flag is
		/// hasBlend.
		/// </summary>
		internal BlendEffect CloneBlend() { return (BlendEffect)CloneElement(); }
		internal string blend;
	}
}
