// Fields of EmbeddedReference.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class EmbeddedReference
	{
		/// <summary>
		/// This class has the same string-and-flag layout as EmbedReference but uses underscore
		/// names. Each flag starts false.
		/// </summary>
		internal string _embed;
		internal bool _embedSpecified;
		internal string _name;
		internal bool _nameSpecified;
	}
}
