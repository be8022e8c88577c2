// Fields of LimitAttributeParser.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class LimitAttributeParser
	{
		/// <summary>
		/// lim is kept as text, with limSpecified recording whether it was given.
		/// </summary>
		internal string lim;
		internal bool limSpecified;
	}
}
