// Field half of ExtensionList, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	partial class ExtensionList
	{
		internal ExtensionList fnr() { return (ExtensionList)CloneElement(); }
		internal ExtensionList DeepCopy() { return (ExtensionList)CloneElement(); }
		internal ExtensionList CreateCopy() { return (ExtensionList)CloneElement(); }
		internal ExtensionList CloneSettings() { return (ExtensionList)CloneElement(); }
		internal ExtensionList CloneList() { return (ExtensionList)CloneElement(); }
		internal ExtensionList Clone() { return (ExtensionList)CloneElement(); }
		internal ExtensionList fnn() { return (ExtensionList)CloneElement(); }
	}
}
