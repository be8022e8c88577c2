// Fields of CommonSlideData.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class CommonSlideData
	{
		/// <summary>
		/// name is the only attribute, paired with nameSpecified.
		/// </summary>
		internal string name;
		internal bool nameSpecified;
		/// <summary>
		/// The child elements follow. They are the background, customer data, controls and
		/// extensions, plus the shapeTree that holds the slide's shapes in document order.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.Background background;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.CustomerDataList customerDataList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ControlList controls;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ExtensionList extensionList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ShapeTree shapeTree;
	}
}
