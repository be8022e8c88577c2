// Fields of ValueElement3.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ValueElement3
	{
		/// <summary>
		/// Text value with a Specified flag; starts null and false.
		/// </summary>
		internal string val;
		internal bool valSpecified;
	}
}
