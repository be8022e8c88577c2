// Fields of AmountAttribute.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AmountAttribute
	{
		/// <summary>
		/// AmountValue is kept as a string, and AmountSet records whether it was given.
		/// </summary>
		internal string AmountValue;
		internal bool AmountSet;
		ICopyable ICopyable.Copy() { return (ICopyable)CloneElement(); }
	}
}
