// Fields of RadiusAttribute.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class RadiusAttribute
	{
		internal string RadiusValue;
		internal bool RadiusSet;
		/// <summary>
		/// Explicit ICopyable member, so it can only be reached through an ICopyable reference.
		/// </summary>
		ICopyable ICopyable.Copy() { return (ICopyable)CloneElement(); }
	}
}
