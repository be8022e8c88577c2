// Fields of CustomProperty.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.custom_properties
{
	partial class CustomProperty
	{
		internal string formatId;
		/// <summary>
		/// Each attribute field is paired with a bool Set flag, because a value such as pid 0 is an
		/// ordinary int and cannot mark absence on its own.
		/// </summary>
		internal bool formatIdSet;
		internal int pid;
		internal bool pidSet;
		internal string linkTarget;
		internal bool linkTargetSet;
		internal string name;
		internal bool nameSet;
		/// <summary>
		/// ValueKind2 has 33 members, and each has a like-named ...Value field below; valueKind is
		/// typed by this enum.
		/// </summary>
		internal enum ValueKind2 { Array, Blob, Bool, Bstr, Clsid, Cy, Date, Decimal, Empty, Error, Filetime, I1, I2, I4, I8, Int, Lpstr, Lpwstr, Null, Oblob, Ostorage, Ostream, R4, R8, Storage, Stream, Ui1, Ui2, Ui4, Ui8, Uint, Vector, Vstream }
		/// <summary>
		/// This VariantArray comes from the Schema2006 docPropsVTypes namespace, not the _2006 one
		/// that VariantValue.ArrayValue uses, so the two array types are not interchangeable.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VariantArray arrayValue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VariantArrayElement emptyValue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VariantVectorElement nullValue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VersionedTextElement vstreamValue;
		internal string oblobValue;
		internal string blobValue;
		internal sbyte i1Value;
		internal short i2Value;
		internal int i4Value;
		internal long i8Value;
		internal int intValue;
		internal byte ui1Value;
		internal ushort ui2Value;
		internal uint ui4Value;
		internal ulong ui8Value;
		internal uint uintValue;
		/// <summary>
		/// r4Value, r8Value and decimalValue are all double, so all three are held at double
		/// precision.
		/// </summary>
		internal double r4Value;
		internal double r8Value;
		internal double decimalValue;
		/// <summary>
		/// dateValue and filetimeValue are both System.DateTime.
		/// </summary>
		internal System.DateTime dateValue;
		internal System.DateTime filetimeValue;
		/// <summary>
		/// boolValue uses BooleanConverter, while VariantValue.BoolValue uses OnOffConverter for
		/// the same kind of value.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter boolValue;
		internal string lpstrValue;
		internal string lpwstrValue;
		internal string bstrValue;
		/// <summary>
		/// The currency and error values are kept as strings, not parsed into numeric types.
		/// </summary>
		internal string cyValue;
		internal string errorValue;
		internal string streamValue;
		internal string ostreamValue;
		internal string storageValue;
		internal string ostorageValue;
		internal string clsidValue;
		/// <summary>
		/// A new instance starts with valueKind equal to Array, the enum's zero value, until
		/// something assigns it.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.custom_properties.CustomProperty.ValueKind2 valueKind;
		/// <summary>
		/// vectorValue uses the Schema2006 VectorValue type, the same type held by VectorElement
		/// and VectorAltElement.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VectorValue vectorValue;
		/// <summary>
		/// Casts the result of CloneElement. The explicit cast throws InvalidCastException if that
		/// result is another type, and passes null through unchanged.
		/// </summary>
		internal CustomProperty CreateCopy() { return (CustomProperty)CloneElement(); }
	}
}
