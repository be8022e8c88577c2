// Fields of AlphaAttribute.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AlphaAttribute
	{
		internal string AlphaValue;
		internal bool AlphaSet;
		/// <summary>
		/// An explicit interface member, reachable only through ICopyable, that clones via
		/// CloneElement.
		/// </summary>
		ICopyable ICopyable.Copy() { return (ICopyable)CloneElement(); }
	}
}
