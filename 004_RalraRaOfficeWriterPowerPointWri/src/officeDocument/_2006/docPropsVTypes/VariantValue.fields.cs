// Fields of VariantValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.docPropsVTypes
{
	partial class VariantValue
	{
		/// <summary>
		/// NestedVariant has this class's own type, so one VariantValue can hold another, to any
		/// depth the data reaches.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.docPropsVTypes.VariantValue NestedVariant;
		/// <summary>
		/// VariantKind has 35 members: the 33 from CustomProperty.ValueKind2 plus Cf and Variant.
		/// Kind is typed by it, and a new instance starts at Array, the zero value.
		/// </summary>
		internal enum VariantKind { Array, Blob, Bool, Bstr, Cf, Clsid, Cy, Date, Decimal, Empty, Error, Filetime, I1, I2, I4, I8, Int, Lpstr, Lpwstr, Null, Oblob, Ostorage, Ostream, R4, R8, Storage, Stream, Ui1, Ui2, Ui4, Ui8, Uint, Variant, Vector, Vstream }
		/// <summary>
		/// ArrayValue is the VariantArray from this same _2006 namespace, whose item lists are
		/// separate from the Schema2006 type in CustomProperty.arrayValue.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.docPropsVTypes.VariantArray ArrayValue;
		internal string BlobValue;
		internal string OblobValue;
		internal sbyte I1Value;
		internal short I2Value;
		internal int I4Value;
		internal long I8Value;
		internal int IntValue;
		internal byte Ui1Value;
		internal ushort Ui2Value;
		internal uint Ui4Value;
		internal ulong Ui8Value;
		internal uint UintValue;
		/// <summary>
		/// R4Value, R8Value and DecimalValue all hold double values.
		/// </summary>
		internal double R4Value;
		internal double R8Value;
		internal double DecimalValue;
		internal string LpstrValue;
		internal string LpwstrValue;
		internal string BstrValue;
		internal System.DateTime DateValue;
		internal System.DateTime FiletimeValue;
		/// <summary>
		/// BoolValue uses OnOffConverter, matching VariantArray.boolItems but not
		/// CustomProperty.boolValue.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter BoolValue;
		/// <summary>
		/// CurrencyValue and ErrorValue are kept as unparsed strings.
		/// </summary>
		internal string CurrencyValue;
		internal string ErrorValue;
		internal string StreamValue;
		internal string OstreamValue;
		internal string StorageValue;
		internal string OstorageValue;
		internal string ClsidValue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.docPropsVTypes.VariantValue.VariantKind Kind;
		/// <summary>
		/// VectorValue has the type VectorContainer, unlike the Schema2006 VectorValue type in
		/// CustomProperty.vectorValue.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.docPropsVTypes.VectorContainer VectorValue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VariantArrayElement EmptyValue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VariantVectorElement NullValue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VersionedTextElement VstreamValue;
		/// <summary>
		/// CfValue is a FormattedStringValue. Of the two variant kind enums, only VariantKind has a
		/// Cf member.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.FormattedStringValue CfValue;

	}
}
