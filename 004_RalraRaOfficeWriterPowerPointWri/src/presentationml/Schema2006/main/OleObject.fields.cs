// Fields of OleObject.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class OleObject
	{
		/// <summary>
		/// Four attribute pairs; name and relationshipId are strings, and showAsIcon is an on/off
		/// value.
		/// </summary>
		internal string name;
		internal bool nameSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter showAsIcon;
		internal bool showAsIconSpecified;
		internal string relationshipId;
		internal bool relationshipIdSpecified;
		/// <summary>
		/// imageWidth and imageHeight are ints, so their flags tell absent sizes from 0.
		/// </summary>
		internal int imageWidth;
		internal bool imageWidthSpecified;
		internal int imageHeight;
		internal bool imageHeightSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ExtensionList extensionList;
		/// <summary>
		/// picture is a PictureShape, the same type ShapeTree builds for each pic child.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.PictureShape picture;
	}
}
