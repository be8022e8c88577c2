// Field half of ModifyVerifier, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ModifyVerifier
	{
		internal ModifyVerifier fov() { return (ModifyVerifier)CloneElement(); }
	}
}
