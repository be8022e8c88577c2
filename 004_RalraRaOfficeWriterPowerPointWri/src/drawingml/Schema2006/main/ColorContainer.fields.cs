// Fields of ColorContainer.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorContainer
	{
		/// <summary>
		/// transform holds an EffectContainer, whose alphaModulation field holds a ColorContainer.
		/// The two types can therefore nest inside each other.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EffectContainer transform;
	}
}
