// Fields of HueEffect.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class HueEffect
	{
		/// <summary>
		/// hue is an int and amount is text, each with its own Specified flag.
		/// </summary>
		internal int hue;
		internal bool hueSpecified;
		internal string amount;
		internal bool amountSpecified;
		/// <summary>
		/// An explicit interface implementation, reachable only through an ICopyable reference; it
		/// returns CloneElement's result cast to ICopyable.
		/// </summary>
		ICopyable ICopyable.Copy() { return (ICopyable)CloneElement(); }
	}
}
