// Fields of VariantArray.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class VariantArray
	{
		/// <summary>
		/// lowerBound and upperBound are signed ints with their own Specified flags, so bounds may
		/// be negative, and an unset bound reads 0.
		/// </summary>
		internal int lowerBound;
		internal bool lowerBoundSpecified;
		internal int upperBound;
		internal bool upperBoundSpecified;
		/// <summary>
		/// baseTypeSpecified pairs with the baseType string declared at the end.
		/// </summary>
		internal bool baseTypeSpecified;
		/// <summary>
		/// One typed list exists per element type, each starting null; int32Items and intItems
		/// share List&lt;int&gt;, uint32Items and uintItems share List&lt;uint&gt;, and float,
		/// double and decimal items all use List&lt;double&gt;, so float and decimal values are
		/// held as doubles.
		/// </summary>
		internal System.Collections.Generic.List<sbyte> int8Items;
		internal System.Collections.Generic.List<short> int16Items;
		internal System.Collections.Generic.List<int> int32Items;
		internal System.Collections.Generic.List<int> intItems;
		internal System.Collections.Generic.List<byte> uint8Items;
		internal System.Collections.Generic.List<ushort> uint16Items;
		internal System.Collections.Generic.List<uint> uint32Items;
		internal System.Collections.Generic.List<uint> uintItems;
		internal System.Collections.Generic.List<double> floatItems;
		internal System.Collections.Generic.List<double> doubleItems;
		internal System.Collections.Generic.List<double> decimalItems;
		internal System.Collections.Generic.List<string> stringItems;
		internal System.Collections.Generic.List<System.DateTime> dateItems;
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter> boolItems;
		internal System.Collections.Generic.List<string> errorItems;
		internal System.Collections.Generic.List<string> currencyItems;
		/// <summary>
		/// variantItems is a ChoiceList over VariantValue and VTypeElement, separate from
		/// choiceItems.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VariantValue, VTypeElement> variantItems;
		internal System.Collections.Generic.List<VTypeElement> choiceItems;
		internal string baseType;

		internal object tag;
	}
}
