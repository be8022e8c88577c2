// Fields of VersionedTextElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class VersionedTextElement
	{
		/// <summary>
		/// Version is paired with the HasVersion flag on the next line, while Text has no flag of
		/// its own.
		/// </summary>
		internal string Version;
		internal bool HasVersion;
		internal string Text;
	}
}
