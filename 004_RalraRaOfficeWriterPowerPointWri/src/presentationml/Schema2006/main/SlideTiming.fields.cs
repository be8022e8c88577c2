// Fields of SlideTiming.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class SlideTiming
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.BuildOptions extensionList;
		/// <summary>
		/// timeNodeList and buildList use Edition2006 types, while extensionList uses a Schema2006
		/// type.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AnimationChildList timeNodeList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.BuildList buildList;
		/// <summary>
		/// Returns CloneElement() cast to SlideTiming; a result of another type throws
		/// InvalidCastException.
		/// </summary>
		internal SlideTiming CloneTiming() { return (SlideTiming)CloneElement(); }
	}
}
