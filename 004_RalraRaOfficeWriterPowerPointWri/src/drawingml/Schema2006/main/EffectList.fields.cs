// Fields of EffectList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class EffectList
	{
		/// <summary>
		/// CopyEffects returns CloneElement's result cast to EffectList, and it throws if the clone
		/// is another type.
		/// </summary>
		internal EffectList CopyEffects() { return (EffectList)CloneElement(); }
	}
}
