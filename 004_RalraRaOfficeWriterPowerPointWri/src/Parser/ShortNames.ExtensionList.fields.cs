// Field half of ExtensionList, written from the uses in ShortNames.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class ExtensionList
	{
		internal ExtensionList CreateCopy() { return (ExtensionList)CloneElement(); }
		internal ExtensionList Clone() { return (ExtensionList)CloneElement(); }
		internal ExtensionList fnr() { return (ExtensionList)CloneElement(); }
		internal ExtensionList DeepCopy() { return (ExtensionList)CloneElement(); }
		internal ExtensionList CloneSettings() { return (ExtensionList)CloneElement(); }
		internal ExtensionList CloneList() { return (ExtensionList)CloneElement(); }
	}
}
