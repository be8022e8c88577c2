// Fields of ColorScheme.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorScheme
	{
		/// <summary>
		/// There are twelve string slots, from Background1 to FollowedHyperlink, each followed by
		/// its own Specified flag. Each flag starts false, and no code here keeps a flag in step
		/// with its string.
		/// </summary>
		internal string Background1;
		internal bool Background1Specified;
		internal string Text1;
		internal bool Text1Specified;
		internal string Background2;
		internal bool Background2Specified;
		internal string Text2;
		internal bool Text2Specified;
		internal string Accent1;
		internal bool Accent1Specified;
		internal string Accent2;
		internal bool Accent2Specified;
		internal string Accent3;
		internal bool Accent3Specified;
		internal string Accent4;
		internal bool Accent4Specified;
		internal string Accent5;
		internal bool Accent5Specified;
		internal string Accent6;
		internal bool Accent6Specified;
		internal string Hyperlink;
		internal bool HyperlinkSpecified;
		internal string FollowedHyperlink;
		internal bool FollowedHyperlinkSpecified;
		/// <summary>
		/// Extensions has no flag. It is a reference, so null is its only unset state.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 Extensions;
	}
}
