// Fields of ExtensionList2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ExtensionList2
	{
		/// <summary>
		/// Ordered ExtensionEntry items; like any reference field, it stays null until assigned.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionEntry> Extensions;
		/// <summary>
		/// Each of the six methods here has the same body, returning CloneElement's result cast to
		/// ExtensionList2. Callers can use any of them with the same effect, and a result of
		/// another type makes the cast throw InvalidCastException.
		/// </summary>
		internal ExtensionList2 CloneExtensions() { return (ExtensionList2)CloneElement(); }
		internal ExtensionList2 CopyExtensions() { return (ExtensionList2)CloneElement(); }
		internal ExtensionList2 DeepCopy() { return (ExtensionList2)CloneElement(); }
		internal ExtensionList2 CloneList() { return (ExtensionList2)CloneElement(); }
		internal ExtensionList2 CloneTyped() { return (ExtensionList2)CloneElement(); }
		internal ExtensionList2 Duplicate() { return (ExtensionList2)CloneElement(); }
	}
}
