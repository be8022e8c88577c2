// Fields of RunProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class RunProperties
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextCharacterProperties characterProperties;
		/// <summary>
		/// Explicit IDeepCopy member, which lets Paragraph keep RunProperties in its
		/// IDeepCopy-typed lineBreaks list.
		/// </summary>
		IDeepCopy IDeepCopy.Clone() { return (IDeepCopy)CloneElement(); }
	}
}
