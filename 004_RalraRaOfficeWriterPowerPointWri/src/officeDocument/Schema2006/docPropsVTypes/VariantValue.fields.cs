// Fields of VariantValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class VariantValue
	{
		/// <summary>
		/// variant is itself a VariantValue, so one value can nest another to any depth.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VariantValue variant;
		/// <summary>
		/// VariantKind lists 35 forms; kind, declared below, starts at Array, the zero member.
		/// </summary>
		internal enum VariantKind { Array, Blob, Bool, BStr, Cf, ClsId, Cy, Date, Decimal, Empty, Error, FileTime, I1, I2, I4, I8, Int, LpStr, LpWStr, Null, OBlob, OStorage, OStream, R4, R8, Storage, Stream, UI1, UI2, UI4, UI8, UInt, Variant, Vector, VStream }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VariantArray array;
		/// <summary>
		/// empty is typed VariantArrayElement and nullValue VariantVectorElement, so these slots do
		/// not reuse the array or vector field types.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VariantArrayElement empty;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VariantVectorElement nullValue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VersionedTextElement vstream;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.FormattedStringValue cf;
		internal string blob;
		internal string oblob;
		/// <summary>
		/// The integer slots hold the full range of their C# types, for example i1 is -128 to 127
		/// and ui8 reaches 18446744073709551615; the Int and UInt forms get separate intValue and
		/// uintValue fields.
		/// </summary>
		internal sbyte i1;
		internal short i2;
		internal int i4;
		internal long i8;
		internal int intValue;
		internal byte ui1;
		internal ushort ui2;
		internal uint ui4;
		internal ulong ui8;
		internal uint uintValue;
		/// <summary>
		/// r4, r8 and decimalValue are all double, so the R4 and Decimal kinds share one storage
		/// type with R8.
		/// </summary>
		internal double r4;
		internal double r8;
		internal double decimalValue;
		internal string lpstr;
		internal string lpwstr;
		internal string bstr;
		internal System.DateTime date;
		internal System.DateTime filetime;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter boolValue;
		internal string cy;
		internal string error;
		internal string stream;
		internal string ostream;
		internal string storage;
		internal string ostorage;
		internal string clsid;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VariantValue.VariantKind kind;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VectorValue vector;
	}
}
