// Fields of EmbedReference.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class EmbedReference
	{
		/// <summary>
		/// embedId and nameText each have a Specified flag that starts false. nameText pairs with
		/// nameSpecified.
		/// </summary>
		internal string embedId;
		internal bool embedIdSpecified;
		internal string nameText;
		internal bool nameSpecified;
		/// <summary>
		/// The inner CloneElement call cannot bind to this explicit member by simple name. It
		/// therefore reaches the class's other CloneElement and casts that result to
		/// IDeepCopyable2.
		/// </summary>
		IDeepCopyable2 IDeepCopyable2.CloneElement() { return (IDeepCopyable2)CloneElement(); }
	}
}
