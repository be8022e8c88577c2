// Fields of AnimateColorBehavior.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class AnimateColorBehavior
	{
		/// <summary>
		/// clrSpc and dir are kept as raw strings, each paired with a has-flag that tells whether
		/// it was given.
		/// </summary>
		internal string clrSpc;
		internal bool hasClrSpc;
		internal string dir;
		internal bool hasDir;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.AnimationBehavior commonBehavior;
		/// <summary>
		/// byValue is a ColorTransform, while fromEffect and toEffect are drawingml color choices
		/// of the same type.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ColorTransform byValue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2 fromEffect;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2 toEffect;
	}
}
