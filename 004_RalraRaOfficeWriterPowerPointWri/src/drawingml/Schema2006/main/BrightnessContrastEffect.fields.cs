// Fields of BrightnessContrastEffect.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BrightnessContrastEffect
	{
		internal string bright;
		internal bool brightSpecified;
		internal string contrast;
		internal bool contrastSpecified;
		/// <summary>
		/// This explicit ICopyable member can only be reached through an ICopyable reference. It
		/// casts CloneElement's result, and the cast throws if that result does not implement
		/// ICopyable.
		/// </summary>
		ICopyable ICopyable.Copy() { return (ICopyable)CloneElement(); }
	}
}
