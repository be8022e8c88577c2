/*
 * Parses and writes one value of the docPropsVTypes variant element, which holds a single
 * alternative chosen from nested variants, vectors, arrays, streams and many scalar types, tagged
 * by the kind field. The reader constructor walks the element's children and dispatches on each
 * local name. Complex alternatives are built from their own subtree reader, and scalar ones are
 * read as decoded inner text and converted with the invariant culture. WriteChildren calls every
 * per-alternative writer in a fixed order, but each writer returns unless kind matches its
 * alternative, so at most one child is emitted. DeepCopy copies every field and kind, recursing
 * into the nested complex values.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	using System;
	using System.Xml;
	using System.IO;
	using System.Web;
	using System.Globalization;
	using RalraRa.OfficeWriter.PowerPointWriter.Parser;
	
	internal partial class VariantValue : VTypeElement {
		/// <summary>
		/// Creates a value without reading anything, leaving every field and kind at its default;
		/// DeepCopy starts from this and then assigns each field.
		/// </summary>
		public VariantValue() {
		}
		
		/// <summary>
		/// Builds the value from the children of the current element; the base constructor receives
		/// the reader first, and the loop then runs until the reader's EOF, so it expects a reader
		/// bounded to this element, as the nested alternatives get through ReadSubtree.
		/// </summary>
		public VariantValue(System.Xml.XmlReader reader) : 
				base(reader) {
			// Set when the reader was already advanced past the element just handled, so the next
			// iteration must not call Read again or it would skip the following sibling.
			bool consumed = false;
			while ((reader.EOF  !=  true )) {
				if (!consumed) {
					reader.Read();
				}
				consumed = false;
				// Text, whitespace, comments and end tags carry nothing for this type and are
				// passed over.
				if (reader.NodeType != XmlNodeType.Element) {
					continue;
				}
				// The base class gets the first chance at each element; when it claims one, Skip
				// moves to the next sibling, and consumed stays true so the loop does not read one
				// node further.
				consumed = this.ProcessElement(reader);
				if (consumed) {
					reader.Skip();
					continue;
				}
				// If several alternative children appear, each one overwrites kind, so only the
				// last is written back, while fields set by the earlier ones keep their values.
				if ((reader.LocalName == "variant")) {
					// The subtree reader confines the nested constructor to this one child, so its
					// own EOF loop stops at the child's end tag instead of running on through the
					// parent's siblings.
					XmlReader subtree = reader.ReadSubtree();
					// Moves the fresh subtree reader onto the child's start element, which the
					// nested constructor takes as its first node.
					subtree.Read();
					// Recurses into a nested variant; consumed stays false here, so the next
					// iteration calls Read on the outer reader to move on.
					this.variant = new VariantValue(subtree);
					this.kind = VariantKind.Variant;
				}
				else if ((reader.LocalName == "vector")) {
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					this.vector = new VectorValue(subtree);
					this.kind = VariantKind.Vector;
				}
				else if ((reader.LocalName == "array")) {
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					this.array = new VariantArray(subtree);
					this.kind = VariantKind.Array;
				}
				else if ((reader.LocalName == "empty")) {
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					// An empty child is parsed as a VariantArrayElement and null below as a
					// VariantVectorElement; both are kept only so the same element can be written
					// back.
					this.empty = new VariantArrayElement(subtree);
					this.kind = VariantKind.Empty;
				}
				else if ((reader.LocalName == "null")) {
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					this.nullValue = new VariantVectorElement(subtree);
					this.kind = VariantKind.Null;
				}
				else if ((reader.LocalName == "vstream")) {
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					this.vstream = new VersionedTextElement(subtree);
					this.kind = VariantKind.VStream;
				}
				else if ((reader.LocalName == "cf")) {
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					this.cf = new FormattedStringValue(subtree);
					this.kind = VariantKind.Cf;
				}
				else if ((reader.LocalName == "blob")) {
					// ReadDecodedText leaves the reader past the end tag, which is why every
					// scalar branch sets consumed to true. The text is kept as a string without
					// checking its content.
					this.blob = System.Convert.ToString(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.Blob;
					consumed = true;
				}
				else if ((reader.LocalName == "oblob")) {
					this.oblob = System.Convert.ToString(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.OBlob;
					consumed = true;
				}
				else if ((reader.LocalName == "i1")) {
					// Text outside the signed byte range throws; for example "200" fails with an
					// overflow, and empty or non-numeric text fails with a format error, which
					// ends the whole constructor.
					this.i1 = System.Convert.ToSByte(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.I1;
					consumed = true;
				}
				else if ((reader.LocalName == "i2")) {
					this.i2 = System.Convert.ToInt16(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.I2;
					consumed = true;
				}
				else if ((reader.LocalName == "i4")) {
					this.i4 = System.Convert.ToInt32(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.I4;
					consumed = true;
				}
				else if ((reader.LocalName == "i8")) {
					this.i8 = System.Convert.ToInt64(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.I8;
					consumed = true;
				}
				else if ((reader.LocalName == "int")) {
					// int and uint are held in fields of their own, separate from i4 and ui4, so
					// each writes back under the element name it was read from.
					this.intValue = System.Convert.ToInt32(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.Int;
					consumed = true;
				}
				else if ((reader.LocalName == "ui1")) {
					this.ui1 = System.Convert.ToByte(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.UI1;
					consumed = true;
				}
				else if ((reader.LocalName == "ui2")) {
					this.ui2 = System.Convert.ToUInt16(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.UI2;
					consumed = true;
				}
				else if ((reader.LocalName == "ui4")) {
					this.ui4 = System.Convert.ToUInt32(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.UI4;
					consumed = true;
				}
				else if ((reader.LocalName == "ui8")) {
					this.ui8 = System.Convert.ToUInt64(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.UI8;
					consumed = true;
				}
				else if ((reader.LocalName == "uint")) {
					this.uintValue = System.Convert.ToUInt32(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.UInt;
					consumed = true;
				}
				else if ((reader.LocalName == "r4")) {
					// r4 is parsed into a double like r8; the invariant culture makes "1.5" read
					// as one and a half even where the machine culture uses a comma as the decimal
					// separator.
					this.r4 = System.Convert.ToDouble(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.R4;
					consumed = true;
				}
				else if ((reader.LocalName == "r8")) {
					this.r8 = System.Convert.ToDouble(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.R8;
					consumed = true;
				}
				else if ((reader.LocalName == "decimal")) {
					// The decimal alternative is also parsed as a double rather than a decimal, so
					// its text round-trips through double precision.
					this.decimalValue = System.Convert.ToDouble(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.Decimal;
					consumed = true;
				}
				else if ((reader.LocalName == "lpstr")) {
					this.lpstr = System.Convert.ToString(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.LpStr;
					consumed = true;
				}
				else if ((reader.LocalName == "lpwstr")) {
					this.lpwstr = System.Convert.ToString(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.LpWStr;
					consumed = true;
				}
				else if ((reader.LocalName == "bstr")) {
					this.bstr = System.Convert.ToString(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.BStr;
					consumed = true;
				}
				else if ((reader.LocalName == "date")) {
					// Parsed with the invariant culture, so the result does not depend on the
					// machine's date settings; text that does not parse as a date throws.
					this.date = System.Convert.ToDateTime(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.Date;
					consumed = true;
				}
				else if ((reader.LocalName == "filetime")) {
					this.filetime = System.Convert.ToDateTime(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.FileTime;
					consumed = true;
				}
				else if ((reader.LocalName == "bool")) {
					// BooleanConverter decides which spellings count as true or false; the text
					// passes through the same decoding as the other scalars first.
					this.boolValue = BooleanConverter.Parse(ReadDecodedText(reader));
					this.kind = VariantKind.Bool;
					consumed = true;
				}
				else if ((reader.LocalName == "cy")) {
					// Currency, error codes, stream and storage names, and clsid values are kept
					// as strings, so they are written back without any numeric or format check.
					this.cy = System.Convert.ToString(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.Cy;
					consumed = true;
				}
				else if ((reader.LocalName == "error")) {
					this.error = System.Convert.ToString(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.Error;
					consumed = true;
				}
				else if ((reader.LocalName == "stream")) {
					this.stream = System.Convert.ToString(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.Stream;
					consumed = true;
				}
				else if ((reader.LocalName == "ostream")) {
					this.ostream = System.Convert.ToString(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.OStream;
					consumed = true;
				}
				else if ((reader.LocalName == "storage")) {
					this.storage = System.Convert.ToString(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.Storage;
					consumed = true;
				}
				else if ((reader.LocalName == "ostorage")) {
					this.ostorage = System.Convert.ToString(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.OStorage;
					consumed = true;
				}
				else if ((reader.LocalName == "clsid")) {
					this.clsid = System.Convert.ToString(ReadDecodedText(reader), System.Globalization.CultureInfo.InvariantCulture);
					this.kind = VariantKind.ClsId;
					consumed = true;
				}
			}
		}
		
		/// <summary>
		/// ReadInnerXml returns the content as markup with entities still escaped, so HtmlDecode
		/// restores the characters: for example content A &amp;amp; B is read as "A &amp;amp; B"
		/// and decoded to "A &amp; B". The call also moves the reader past the element's end tag.
		/// </summary>
		private static string ReadDecodedText(XmlReader reader) {
			return System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml());
		}
		
		/// <summary>
		/// All state is held in the fields assigned by the constructor and DeepCopy, so these three
		/// lifecycle hooks have nothing to do.
		/// </summary>
		protected override void ResetState() {
		}
		
		protected override void InitializeState() {
		}
		
		protected override void ClearState() {
		}
		
		/// <summary>
		/// Both overloads pass the docPropsVTypes namespace to the shared core writer, so callers
		/// give only the local name.
		/// </summary>
		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces) {
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context, declareNamespaces);
		}
		
		public override void WriteElement(TextWriter writer, string name, WriteContext context) {
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);
		}
		
		/// <summary>
		/// The variant element carries no attributes of its own; its content is entirely the single
		/// child written by WriteChildren.
		/// </summary>
		public override void WriteAttributes(TextWriter writer) {
		}
		
		/// <summary>
		/// Every alternative's writer is called in turn; each checks kind itself, so this method
		/// needs no switch. A new alternative needs both a branch in the constructor and a call
		/// here, or it will be read but never written.
		/// </summary>
		public override void WriteChildren(TextWriter writer, WriteContext context) {
			WriteVariant(writer, context);
			WriteVector(writer, context);
			WriteArray(writer, context);
			this.WriteBlob(writer, context);
			WriteOBlob(writer, context);
			WriteEmpty(writer, context);
			this.WriteNull(writer, context);
			WriteI1(writer, context);
			this.WriteI2(writer, context);
			this.WriteI4(writer, context);
			this.WriteI8(writer, context);
			WriteInt(writer, context);
			WriteUi1(writer, context);
			WriteUi2(writer, context);
			WriteUi4(writer, context);
			this.WriteUi8(writer, context);
			this.WriteUInt(writer, context);
			this.WriteR4(writer, context);
			this.WriteR8(writer, context);
			this.WriteDecimal(writer, context);
			this.WriteLpStr(writer, context);
			WriteLpWStr(writer, context);
			WriteBStr(writer, context);
			WriteDate(writer, context);
			this.WriteFileTime(writer, context);
			this.WriteBool(writer, context);
			this.WriteCurrency(writer, context);
			this.WriteError(writer, context);
			WriteStream(writer, context);
			WriteOStream(writer, context);
			WriteStorage(writer, context);
			WriteOStorage(writer, context);
			WriteVStream(writer, context);
			this.WriteClsId(writer, context);
			WriteClipboard(writer, context);
		}
		
		/// <summary>
		/// Complex alternatives write a newline before the child, and they write that newline even
		/// when the field is null, leaving only the line break in the output.
		/// </summary>
		public void WriteVariant(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.Variant)) {
				return;
			}
			writer.Write("\n");
			if ((this.variant != null)) {
				// The nested value writes itself, with its own children, under the given name and
				// namespace.
				this.variant.Write(writer, "variant", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);
			}
		}
		
		public void WriteVector(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.Vector)) {
				return;
			}
			writer.Write("\n");
			if ((this.vector != null)) {
				this.vector.Write(writer, "vector", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);
			}
		}
		
		/// <summary>
		/// Array, empty, null, vstream and clipboard follow the same pattern as the nested variant:
		/// check kind, write a newline, then delegate to the child object when it is not null.
		/// </summary>
		public void WriteArray(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.Array)) {
				return;
			}
			writer.Write("\n");
			if ((this.array != null)) {
				this.array.Write(writer, "array", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);
			}
		}
		
		public void WriteEmpty(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.Empty)) {
				return;
			}
			writer.Write("\n");
			if ((this.empty != null)) {
				this.empty.Write(writer, "empty", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);
			}
		}
		
		public void WriteNull(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.Null)) {
				return;
			}
			writer.Write("\n");
			if ((this.nullValue != null)) {
				this.nullValue.Write(writer, "null", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);
			}
		}
		
		public void WriteVStream(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.VStream)) {
				return;
			}
			writer.Write("\n");
			if ((this.vstream != null)) {
				this.vstream.Write(writer, "vstream", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);
			}
		}
		
		/// <summary>
		/// Writes the cf alternative; it is named Clipboard here but keyed on VariantKind.Cf and
		/// emitted as a cf element.
		/// </summary>
		public void WriteClipboard(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.Cf)) {
				return;
			}
			writer.Write("\n");
			if ((this.cf != null)) {
				this.cf.Write(writer, "cf", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);
			}
		}
		
		/// <summary>
		/// Value-type alternatives have no null check, so a matching kind always produces an
		/// element; a value left at its default, such as i1 of 0, is written as that default.
		/// </summary>
		public void WriteI1(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.I1)) {
				return;
			}
			// The number is boxed and handed to the shared simple-element writer, which turns the
			// value into element text.
			ElementBase.WriteSimpleElement(writer, context, "i1", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.i1)));
		}
		
		public void WriteI2(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.I2)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "i2", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.i2)));
		}
		
		public void WriteI4(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.I4)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "i4", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.i4)));
		}
		
		public void WriteI8(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.I8)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "i8", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.i8)));
		}
		
		/// <summary>
		/// Writes the int alternative from intValue, separately from WriteI4, so a value read from
		/// an int element is not written back as i4.
		/// </summary>
		public void WriteInt(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.Int)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "int", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.intValue)));
		}
		
		public void WriteUi1(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.UI1)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "ui1", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.ui1)));
		}
		
		public void WriteUi2(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.UI2)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "ui2", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.ui2)));
		}
		
		public void WriteUi4(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.UI4)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "ui4", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.ui4)));
		}
		
		public void WriteUi8(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.UI8)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "ui8", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.ui8)));
		}
		
		public void WriteUInt(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.UInt)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "uint", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.uintValue)));
		}
		
		public void WriteR4(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.R4)) {
				return;
			}
			// r4 is stored as a double, so the written text reflects the double value that was
			// parsed.
			ElementBase.WriteSimpleElement(writer, context, "r4", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.r4)));
		}
		
		public void WriteR8(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.R8)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "r8", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.r8)));
		}
		
		public void WriteDecimal(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.Decimal)) {
				return;
			}
			// Writes decimalValue, which is a double, under the decimal element name.
			ElementBase.WriteSimpleElement(writer, context, "decimal", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.decimalValue)));
		}
		
		public void WriteDate(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.Date)) {
				return;
			}
			// date and filetime are both DateTime fields; each is written under its own element
			// name, chosen by kind.
			ElementBase.WriteSimpleElement(writer, context, "date", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.date)));
		}
		
		public void WriteFileTime(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.FileTime)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "filetime", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.filetime)));
		}
		
		public void WriteBool(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.Bool)) {
				return;
			}
			// The boolean is boxed like the numbers; how true and false are spelled in the output
			// is left to the simple-element writer.
			ElementBase.WriteSimpleElement(writer, context, "bool", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.boolValue)));
		}
		
		/// <summary>
		/// String alternatives also return when the field is null, so a kind set without a string,
		/// as with a value built by the parameterless constructor and given only a kind, writes
		/// nothing at all.
		/// </summary>
		public void WriteBlob(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.Blob) || (this.blob == null)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "blob", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.blob)));
		}
		
		public void WriteOBlob(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.OBlob) || (this.oblob == null)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "oblob", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.oblob)));
		}
		
		/// <summary>
		/// lpstr, lpwstr and bstr are stored alike and differ only in the element name written,
		/// which follows kind.
		/// </summary>
		public void WriteLpStr(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.LpStr) || (this.lpstr == null)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "lpstr", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.lpstr)));
		}
		
		public void WriteLpWStr(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.LpWStr) || (this.lpwstr == null)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "lpwstr", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.lpwstr)));
		}
		
		public void WriteBStr(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.BStr) || (this.bstr == null)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "bstr", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.bstr)));
		}
		
		/// <summary>
		/// Writes the cy alternative; the currency text is emitted exactly as it was read, with no
		/// numeric formatting.
		/// </summary>
		public void WriteCurrency(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.Cy) || (this.cy == null)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "cy", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.cy)));
		}
		
		/// <summary>
		/// The error code string read from the error element is written back unchanged.
		/// </summary>
		public void WriteError(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.Error) || (this.error == null)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "error", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.error)));
		}
		
		/// <summary>
		/// stream, ostream, storage and ostorage are plain strings here, unlike vstream, which is a
		/// nested element with its own writer.
		/// </summary>
		public void WriteStream(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.Stream) || (this.stream == null)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "stream", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.stream)));
		}
		
		public void WriteOStream(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.OStream) || (this.ostream == null)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "ostream", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.ostream)));
		}
		
		public void WriteStorage(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.Storage) || (this.storage == null)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "storage", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.storage)));
		}
		
		public void WriteOStorage(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.OStorage) || (this.ostorage == null)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "ostorage", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.ostorage)));
		}
		
		/// <summary>
		/// The class id text is written back as it was stored, with no check of its format.
		/// </summary>
		public void WriteClsId(System.IO.TextWriter writer, WriteContext context) {
			if ((this.kind != VariantKind.ClsId) || (this.clsid == null)) {
				return;
			}
			ElementBase.WriteSimpleElement(writer, context, "clsid", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ((object)(this.clsid)));
		}
		
		/// <summary>
		/// Produces an independent copy: nested complex values are copied through their own copy
		/// methods, so changing the copy's children leaves this instance untouched.
		/// </summary>
		public VariantValue DeepCopy() {
			VariantValue copy = new VariantValue();
			// A nested variant recurses through DeepCopy, so a chain of nested variants is copied
			// to its full depth.
			copy.variant = ((this.variant == null ? null : this.variant.DeepCopy()));
			copy.vector = ((this.vector == null ? null : this.vector.Clone()));
			copy.array = ((this.array == null ? null : this.array.Clone()));
			// empty and null are copied through CreateNew rather than Clone, as a null check on
			// each field guards these calls.
			copy.empty = ((this.empty == null ? null : this.empty.CreateNew()));
			copy.nullValue = ((this.nullValue == null ? null : this.nullValue.CreateNew()));
			copy.vstream = ((this.vstream == null ? null : this.vstream.Clone()));
			copy.cf = ((this.cf == null ? null : this.cf.CloneValue()));
			// Strings are immutable, so sharing the same reference between original and copy is
			// enough.
			copy.blob = this.blob;
			copy.oblob = this.oblob;
			// Numeric, boolean and date fields are value types and are copied by assignment.
			copy.i1 = this.i1;
			copy.i2 = this.i2;
			copy.i4 = this.i4;
			copy.i8 = this.i8;
			copy.intValue = this.intValue;
			copy.ui1 = this.ui1;
			copy.ui2 = this.ui2;
			copy.ui4 = this.ui4;
			copy.ui8 = this.ui8;
			copy.uintValue = this.uintValue;
			copy.r4 = this.r4;
			copy.r8 = this.r8;
			copy.decimalValue = this.decimalValue;
			copy.lpstr = this.lpstr;
			copy.lpwstr = this.lpwstr;
			copy.bstr = this.bstr;
			copy.date = this.date;
			copy.filetime = this.filetime;
			copy.boolValue = this.boolValue;
			copy.cy = this.cy;
			copy.error = this.error;
			copy.stream = this.stream;
			copy.ostream = this.ostream;
			copy.storage = this.storage;
			copy.ostorage = this.ostorage;
			copy.clsid = this.clsid;
			// kind is copied as well; without it the copy would keep its default kind and every
			// writer would check against that instead of the original's alternative.
			copy.kind = this.kind;
			return copy;
		}
		
		/// <summary>
		/// Exposes DeepCopy through the base-class cloning entry point, so generic element code
		/// gets a full copy of the variant.
		/// </summary>
		public override ElementBase CloneElement() {
			return this.DeepCopy();
		}
	}
}
