// Fields of CommonBehavior.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class CommonBehavior
	{
		/// <summary>
		/// The flags for additive, xfrmType, accumulate and override are declared here, while their
		/// string values come at the end of the class.
		/// </summary>
		internal bool additiveSpecified;
		internal bool xfrmTypeSpecified;
		internal bool accumulateSpecified;
		/// <summary>
		/// from, to, by and rctx are each stored as a string followed by its own flag.
		/// </summary>
		internal string fromValue;
		internal bool fromSpecified;
		internal string toValue;
		internal bool toSpecified;
		internal string byValue;
		internal bool bySpecified;
		internal string rctxValue;
		internal bool rctxSpecified;
		internal bool overrideSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonTimeNode commonTimeNode;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimingTarget targetElement;
		/// <summary>
		/// attributeNameList is an AttributeNameListElement, which holds its names as a List of
		/// strings.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AttributeNameListElement attributeNameList;
		internal string additiveValue;
		internal string xfrmTypeValue;
		internal string accumulateValue;
		internal string overrideValue;
	}
}
