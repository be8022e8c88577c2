/*
 * Holds one custom document property as an XML element: a format id, a property number, an
 * optional name and link target, and at most one typed value chosen by valueKind. The XmlReader
 * constructor copies the attributes and then walks the child elements. It stores each recognized
 * value element in its own field and sets valueKind to match. WriteAttributes and WriteChildren
 * turn the same fields back into XML text. Every kind has a field of its own, but valueKind alone
 * decides which field is written, so a value left over from an earlier kind stays in memory and is
 * copied by Clone, yet never reaches the output.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.custom_properties
{
	using RalraRa.OfficeWriter.PowerPointWriter.Parser;
	
    #pragma warning disable 1591
    
	internal partial class CustomProperty : ElementBase
	{
		
		/// <summary>
		/// Builds an empty property with every Set flag false and valueKind holding
		/// default(ValueKind2). Clone starts from this instance and then copies fields across.
		/// </summary>
		public CustomProperty() : 
				base()
		{
		}
		
		/// <summary>
		/// base(reader) runs before this body. Attributes are then read from the node the reader is
		/// on, so it should be this element's start tag, and the child loop consumes the reader
		/// from there on.
		/// </summary>
		public CustomProperty(System.Xml.XmlReader reader) : 
				base(reader)
		{
			// An attribute is stored only when it is present and non-empty, so fmtid="" leaves
			// formatId and formatIdSet untouched. Convert.ToString returns the string as given.
			string attributeValue = reader.GetAttribute("fmtid", "");
			if ((attributeValue != null))
			{
				if ((attributeValue.Length > 0))
				{
					this.formatId = System.Convert.ToString(attributeValue, System.Globalization.CultureInfo.InvariantCulture);
					this.formatIdSet = true;
				}
			}
			// pid is parsed as a 32-bit integer with invariant culture: "7" gives 7, a non-numeric
			// value throws FormatException, and a value beyond Int32 range throws
			// OverflowException, which ends construction.
			attributeValue = reader.GetAttribute("pid", "");
			if ((attributeValue != null))
			{
				if ((attributeValue.Length > 0))
				{
					this.pid = System.Convert.ToInt32(attributeValue, System.Globalization.CultureInfo.InvariantCulture);
					this.pidSet = true;
				}
			}
			// linkTarget and name follow the same present-and-non-empty rule, and their Set flags
			// later decide whether WriteAttributes emits them.
			attributeValue = reader.GetAttribute("linkTarget", "");
			if ((attributeValue != null))
			{
				if ((attributeValue.Length > 0))
				{
					this.linkTarget = System.Convert.ToString(attributeValue, System.Globalization.CultureInfo.InvariantCulture);
					this.linkTargetSet = true;
				}
			}
			attributeValue = reader.GetAttribute("name", "");
			if ((attributeValue != null))
			{
				if ((attributeValue.Length > 0))
				{
					this.name = System.Convert.ToString(attributeValue, System.Globalization.CultureInfo.InvariantCulture);
					this.nameSet = true;
				}
			}
			// handled records whether the reader has already been moved past the current node, so
			// the next pass must not Read again. It starts false, so the first pass steps off the
			// start tag into the content.
			bool handled = false;
			// The loop stops only at EOF, not at this element's end tag, so every node the reader
			// yields is examined. The subtree readers built below for nested values report EOF
			// after their own element.
			while ((!reader.EOF))
			{
				if ((!handled))
				{
					reader.Read();
				}
				// handled is cleared on every pass, so it only ever describes the node just
				// processed.
				handled = false;
				// Text, whitespace, comments and end tags fall through untouched and are passed
				// over by the next Read.
				if ((reader.NodeType == System.Xml.XmlNodeType.Element))
				{
					// The base class gets first refusal on each child element. When it claims one,
					// Skip moves past that element and all its content, and handled stays true so
					// the next pass does not Read over the node that follows.
					handled = base.ProcessElement(reader);
					if ((handled))
					{
						reader.Skip();
					}
					else
					{
						// Children are matched by local name only, whatever their namespace
						// prefix. If several value elements occur, each one overwrites valueKind,
						// so the last one wins, while fields set by earlier ones keep their
						// values.
						switch (reader.LocalName)
						{
							case "vector":
							{
								// Compound values are parsed from a subtree reader, and the extra
								// Read positions it on the child's start tag before the nested
								// type's constructor consumes it. handled stays false here, so the
								// next pass advances the outer reader with Read.
								System.Xml.XmlReader subtree = reader.ReadSubtree();
								subtree.Read();
								this.vectorValue = new RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VectorValue(subtree);
								this.valueKind = ValueKind2.Vector;
								break;
							}
							case "array":
							{
								// array follows the same subtree pattern as vector; the parsed
								// object becomes the value and valueKind switches to Array.
								System.Xml.XmlReader subtree = reader.ReadSubtree();
								subtree.Read();
								this.arrayValue = new RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VariantArray(subtree);
								this.valueKind = ValueKind2.Array;
								break;
							}
							case "empty":
							{
								System.Xml.XmlReader subtree = reader.ReadSubtree();
								subtree.Read();
								// empty is stored as a VariantArrayElement, and null below as a
								// VariantVectorElement; no text is read from either here, only
								// their parsed objects are kept.
								this.emptyValue = new RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VariantArrayElement(subtree);
								this.valueKind = ValueKind2.Empty;
								break;
							}
							case "null":
							{
								System.Xml.XmlReader subtree = reader.ReadSubtree();
								subtree.Read();
								this.nullValue = new RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VariantVectorElement(subtree);
								this.valueKind = ValueKind2.Null;
								break;
							}
							case "vstream":
							{
								System.Xml.XmlReader subtree = reader.ReadSubtree();
								subtree.Read();
								// vstream uses the same subtree pattern, and WriteVStream later
								// writes this object back under the docPropsVTypes namespace.
								this.vstreamValue = new RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VersionedTextElement(subtree);
								this.valueKind = ValueKind2.Vstream;
								break;
							}
							case "oblob":
							{
								// Blob-like values are kept as decoded text, not as bytes.
								// HtmlDecode turns entity text such as "&amp;" into "&" before
								// storing it.
								this.oblobValue = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Oblob;
								// Unlike the subtree cases, ReadInnerXml has already moved the
								// reader past this element's end tag onto the next node. Setting
								// handled to true stops the loop from calling Read, which would
								// skip that node.
								handled = true;
								break;
							}
							case "blob":
							{
								this.blobValue = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Blob;
								handled = true;
								break;
							}
							case "i1":
							{
								// Numeric text goes through HtmlDecode and then a range-checked
								// Convert call with invariant culture. For i1 the range is -128 to
								// 127: "-5" gives -5, "200" throws OverflowException and "abc"
								// throws FormatException, which aborts the whole constructor.
								this.i1Value = System.Convert.ToSByte(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.I1;
								handled = true;
								break;
							}
							case "i2":
							{
								this.i2Value = System.Convert.ToInt16(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.I2;
								handled = true;
								break;
							}
							case "i4":
							{
								this.i4Value = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.I4;
								handled = true;
								break;
							}
							case "i8":
							{
								this.i8Value = System.Convert.ToInt64(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.I8;
								handled = true;
								break;
							}
							case "int":
							{
								this.intValue = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Int;
								handled = true;
								break;
							}
							case "ui1":
							{
								// ui1 is an unsigned byte: "255" parses, while "256" or "-1"
								// throws OverflowException.
								this.ui1Value = System.Convert.ToByte(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Ui1;
								handled = true;
								break;
							}
							case "ui2":
							{
								this.ui2Value = System.Convert.ToUInt16(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Ui2;
								handled = true;
								break;
							}
							case "ui4":
							{
								this.ui4Value = System.Convert.ToUInt32(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Ui4;
								handled = true;
								break;
							}
							case "ui8":
							{
								this.ui8Value = System.Convert.ToUInt64(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Ui8;
								handled = true;
								break;
							}
							case "uint":
							{
								this.uintValue = System.Convert.ToUInt32(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Uint;
								handled = true;
								break;
							}
							case "r4":
							{
								this.r4Value = System.Convert.ToDouble(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.R4;
								handled = true;
								break;
							}
							case "r8":
							{
								this.r8Value = System.Convert.ToDouble(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.R8;
								handled = true;
								break;
							}
							case "decimal":
							{
								this.decimalValue = System.Convert.ToDouble(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Decimal;
								handled = true;
								break;
							}
							case "date":
							{
								// date and filetime both go through Convert.ToDateTime with
								// invariant culture and are held as DateTime values. Text that
								// this culture cannot read as a date throws FormatException.
								this.dateValue = System.Convert.ToDateTime(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Date;
								handled = true;
								break;
							}
							case "filetime":
							{
								this.filetimeValue = System.Convert.ToDateTime(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Filetime;
								handled = true;
								break;
							}
							case "bool":
							{
								// The decoded text is handed to BooleanConverter.Parse, and its
								// result is stored as returned.
								this.boolValue = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()));
								this.valueKind = ValueKind2.Bool;
								handled = true;
								break;
							}
							case "lpstr":
							{
								// The string kinds, lpstr through clsid, keep the decoded inner
								// text unchanged. An element with no content stores an empty
								// string, which the writer still emits because only null is
								// skipped there.
								this.lpstrValue = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Lpstr;
								handled = true;
								break;
							}
							case "lpwstr":
							{
								this.lpwstrValue = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Lpwstr;
								handled = true;
								break;
							}
							case "bstr":
							{
								this.bstrValue = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Bstr;
								handled = true;
								break;
							}
							case "cy":
							{
								// cy is kept as decoded text rather than parsed into a number.
								this.cyValue = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Cy;
								handled = true;
								break;
							}
							case "error":
							{
								this.errorValue = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Error;
								handled = true;
								break;
							}
							case "stream":
							{
								this.streamValue = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Stream;
								handled = true;
								break;
							}
							case "ostream":
							{
								this.ostreamValue = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Ostream;
								handled = true;
								break;
							}
							case "storage":
							{
								this.storageValue = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Storage;
								handled = true;
								break;
							}
							case "ostorage":
							{
								this.ostorageValue = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Ostorage;
								handled = true;
								break;
							}
							case "clsid":
							{
								this.clsidValue = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
								this.valueKind = ValueKind2.Clsid;
								handled = true;
								break;
							}
							default:
							{
								// An unknown name leaves handled false, so the next Read steps
								// into that element's content, and any recognized value element
								// nested inside it is still picked up.
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Clears only the name and linkTarget flags, which drops those two attributes from the
		/// next WriteAttributes. The name and linkTarget strings, formatId, pid and all value
		/// fields keep their contents.
		/// </summary>
		protected override void ResetState()
		{
			this.nameSet = false;
			this.linkTargetSet = false;
		}
		
		/// <summary>
		/// Neither hook does anything here, so every field keeps its value across these calls.
		/// </summary>
		protected override void InitializeState()
		{
		}
		
		protected override void ClearState()
		{
		}
		
		/// <summary>
		/// This setter is write-only and leaves formatIdSet alone, which does not matter for output
		/// because WriteAttributes always writes fmtid.
		/// </summary>
		public string FormatId
		{
			set
			{
				this.formatId = value;
			}
		}
		
		/// <summary>
		/// pidSet is likewise left alone, and pid is always written.
		/// </summary>
		public int Pid
		{
			set
			{
				this.pid = value;
			}
		}
		
		/// <summary>
		/// Assigning null clears nameSet, so the name attribute is omitted. Any other string, even
		/// an empty one, sets the flag and the attribute is written.
		/// </summary>
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
				this.nameSet = (value != null);
			}
		}
		
		/// <summary>
		/// The value setters store only their field. ValueKind must also be set to the matching
		/// kind, because each writer checks valueKind before emitting anything.
		/// </summary>
		public int I4Value
		{
			get
			{
				return this.i4Value;
			}
			set
			{
				this.i4Value = value;
			}
		}
		
		public double R8Value
		{
			get
			{
				return this.r8Value;
			}
			set
			{
				this.r8Value = value;
			}
		}
		
		public string LpwstrValue
		{
			get
			{
				return this.lpwstrValue;
			}
			set
			{
				this.lpwstrValue = value;
			}
		}
		
		public System.DateTime FiletimeValue
		{
			get
			{
				return this.filetimeValue;
			}
			set
			{
				this.filetimeValue = value;
			}
		}
		
		public RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter BoolValue
		{
			get
			{
				return this.boolValue;
			}
			set
			{
				this.boolValue = value;
			}
		}
		
		/// <summary>
		/// Changing ValueKind picks which stored field is written without clearing the others, so
		/// switching back to an earlier kind brings its old value back into the output.
		/// </summary>
		public ValueKind2 ValueKind
		{
			get
			{
				return this.valueKind;
			}
			set
			{
				this.valueKind = value;
			}
		}
		
		/// <summary>
		/// Both overloads pass the custom-properties namespace to WriteElementCore; they differ
		/// only in whether declareNamespaces is forwarded.
		/// </summary>
		public override void WriteElement(System.IO.TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties", context, declareNamespaces);
		}
		
		public override void WriteElement(System.IO.TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties", context);
		}
		
		/// <summary>
		/// fmtid and pid are emitted unconditionally with whatever formatId and pid hold, including
		/// the untouched values of a new instance. name and linkTarget appear only while their Set
		/// flags are true. Each value goes through WriteValue between the quotes written here.
		/// </summary>
		public override void WriteAttributes(System.IO.TextWriter writer)
		{
			writer.Write(" fmtid=\"");
			RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteValue(writer, this.formatId);
			writer.Write("\"");
			writer.Write(" pid=\"");
			RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteValue(writer, this.pid);
			writer.Write("\"");
			if ((this.nameSet))
			{
				writer.Write(" name=\"");
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteValue(writer, this.name);
				writer.Write("\"");
			}
			if ((this.linkTargetSet))
			{
				writer.Write(" linkTarget=\"");
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteValue(writer, this.linkTarget);
				writer.Write("\"");
			}
		}
		
		/// <summary>
		/// Every writer is called, but each one checks valueKind first, so only the one matching
		/// valueKind emits anything. If valueKind matches none of them, no child is written.
		/// </summary>
		public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteVector(writer, context);
			this.WriteArray(writer, context);
			this.WriteBlob(writer, context);
			this.WriteOblob(writer, context);
			this.WriteEmpty(writer, context);
			this.WriteNull(writer, context);
			this.WriteI1(writer, context);
			this.WriteI2(writer, context);
			this.WriteI4(writer, context);
			this.WriteI8(writer, context);
			this.WriteInt(writer, context);
			this.WriteUi1(writer, context);
			this.WriteUi2(writer, context);
			this.WriteUi4(writer, context);
			this.WriteUi8(writer, context);
			this.WriteUint(writer, context);
			this.WriteR4(writer, context);
			this.WriteR8(writer, context);
			this.WriteDecimal(writer, context);
			this.WriteLpstr(writer, context);
			this.WriteLpwstr(writer, context);
			this.WriteBstr(writer, context);
			this.WriteDate(writer, context);
			this.WriteFiletime(writer, context);
			this.WriteBool(writer, context);
			this.WriteCy(writer, context);
			this.WriteError(writer, context);
			this.WriteStream(writer, context);
			this.WriteOstream(writer, context);
			this.WriteStorage(writer, context);
			this.WriteOstorage(writer, context);
			this.WriteVStream(writer, context);
			this.WriteClsid(writer, context);
		}
		
		/// <summary>
		/// For compound kinds a newline precedes the child. If the kind is set but the object is
		/// null, that newline is still written and no element follows it.
		/// </summary>
		public void WriteVector(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.Vector))
			{
				writer.Write("\n");
				if ((this.vectorValue != null))
				{
					this.vectorValue.Write(writer, "vector", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);
				}
			}
		}
		
		public void WriteArray(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.Array))
			{
				writer.Write("\n");
				if ((this.arrayValue != null))
				{
					this.arrayValue.Write(writer, "array", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);
				}
			}
		}
		
		public void WriteEmpty(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.Empty))
			{
				writer.Write("\n");
				if ((this.emptyValue != null))
				{
					this.emptyValue.Write(writer, "empty", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);
				}
			}
		}
		
		public void WriteNull(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.Null))
			{
				writer.Write("\n");
				if ((this.nullValue != null))
				{
					this.nullValue.Write(writer, "null", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);
				}
			}
		}
		
		public void WriteVStream(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.Vstream))
			{
				writer.Write("\n");
				if ((this.vstreamValue != null))
				{
					this.vstreamValue.Write(writer, "vstream", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);
				}
			}
		}
		
		/// <summary>
		/// Numeric and date kinds are written whenever valueKind matches, with no null check
		/// because their fields are value types. A kind set without assigning a value writes the
		/// field's default, such as 0.
		/// </summary>
		public void WriteI1(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.I1))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "i1", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.i1Value);
			}
		}
		
		public void WriteI2(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.I2))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "i2", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.i2Value);
			}
		}
		
		public void WriteI4(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.I4))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "i4", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.i4Value);
			}
		}
		
		public void WriteI8(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.I8))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "i8", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.i8Value);
			}
		}
		
		public void WriteInt(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.Int))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "int", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.intValue);
			}
		}
		
		public void WriteUi1(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.Ui1))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "ui1", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.ui1Value);
			}
		}
		
		public void WriteUi2(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.Ui2))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "ui2", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.ui2Value);
			}
		}
		
		public void WriteUi4(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.Ui4))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "ui4", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.ui4Value);
			}
		}
		
		public void WriteUi8(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.Ui8))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "ui8", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.ui8Value);
			}
		}
		
		public void WriteUint(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.Uint))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "uint", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.uintValue);
			}
		}
		
		public void WriteR4(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.R4))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "r4", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.r4Value);
			}
		}
		
		public void WriteR8(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.R8))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "r8", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.r8Value);
			}
		}
		
		public void WriteDecimal(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.Decimal))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "decimal", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.decimalValue);
			}
		}
		
		public void WriteDate(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.Date))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "date", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.dateValue);
			}
		}
		
		public void WriteFiletime(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.Filetime))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "filetime", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.filetimeValue);
			}
		}
		
		public void WriteBool(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.valueKind == ValueKind2.Bool))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "bool", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.boolValue);
			}
		}
		
		/// <summary>
		/// String kinds also need a non-null field, so setting valueKind to Blob without a
		/// blobValue writes no child at all. An empty string is still written.
		/// </summary>
		public void WriteBlob(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (((this.valueKind == ValueKind2.Blob) && (this.blobValue != null)))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "blob", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.blobValue);
			}
		}
		
		public void WriteOblob(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (((this.valueKind == ValueKind2.Oblob) && (this.oblobValue != null)))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "oblob", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.oblobValue);
			}
		}
		
		public void WriteLpstr(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (((this.valueKind == ValueKind2.Lpstr) && (this.lpstrValue != null)))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "lpstr", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.lpstrValue);
			}
		}
		
		public void WriteLpwstr(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (((this.valueKind == ValueKind2.Lpwstr) && (this.lpwstrValue != null)))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "lpwstr", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.lpwstrValue);
			}
		}
		
		public void WriteBstr(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (((this.valueKind == ValueKind2.Bstr) && (this.bstrValue != null)))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "bstr", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.bstrValue);
			}
		}
		
		public void WriteCy(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (((this.valueKind == ValueKind2.Cy) && (this.cyValue != null)))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "cy", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.cyValue);
			}
		}
		
		public void WriteError(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (((this.valueKind == ValueKind2.Error) && (this.errorValue != null)))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "error", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.errorValue);
			}
		}
		
		public void WriteStream(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (((this.valueKind == ValueKind2.Stream) && (this.streamValue != null)))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "stream", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.streamValue);
			}
		}
		
		public void WriteOstream(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (((this.valueKind == ValueKind2.Ostream) && (this.ostreamValue != null)))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "ostream", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.ostreamValue);
			}
		}
		
		public void WriteStorage(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (((this.valueKind == ValueKind2.Storage) && (this.storageValue != null)))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "storage", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.storageValue);
			}
		}
		
		public void WriteOstorage(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (((this.valueKind == ValueKind2.Ostorage) && (this.ostorageValue != null)))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "ostorage", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.ostorageValue);
			}
		}
		
		public void WriteClsid(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (((this.valueKind == ValueKind2.Clsid) && (this.clsidValue != null)))
			{
				RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "clsid", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.clsidValue);
			}
		}
		
		/// <summary>
		/// Copies field by field into a fresh instance. Value-type and string fields are assigned
		/// directly, and compound values get their own Clone or CreateNew result. name and
		/// linkTarget are carried over only when their Set flags are true; otherwise the copy keeps
		/// what the parameterless constructor left.
		/// </summary>
		public CustomProperty Clone()
		{
			CustomProperty copy = new CustomProperty();
			copy.formatId = this.formatId;
			copy.formatIdSet = this.formatIdSet;
			copy.pid = this.pid;
			copy.pidSet = this.pidSet;
			if ((this.nameSet))
			{
				copy.nameSet = true;
				copy.name = this.name;
			}
			if ((this.linkTargetSet))
			{
				copy.linkTargetSet = true;
				copy.linkTarget = this.linkTarget;
			}
			copy.vectorValue = ((this.vectorValue == null) ? null : this.vectorValue.Clone());
			copy.arrayValue = ((this.arrayValue == null) ? null : this.arrayValue.Clone());
			// empty and null are copied with CreateNew rather than Clone, and a null source stays
			// null in the copy.
			copy.emptyValue = ((this.emptyValue == null) ? null : this.emptyValue.CreateNew());
			copy.nullValue = ((this.nullValue == null) ? null : this.nullValue.CreateNew());
			copy.vstreamValue = ((this.vstreamValue == null) ? null : this.vstreamValue.Clone());
			copy.blobValue = this.blobValue;
			copy.oblobValue = this.oblobValue;
			copy.i1Value = this.i1Value;
			copy.i2Value = this.i2Value;
			copy.i4Value = this.i4Value;
			copy.i8Value = this.i8Value;
			copy.intValue = this.intValue;
			copy.ui1Value = this.ui1Value;
			copy.ui2Value = this.ui2Value;
			copy.ui4Value = this.ui4Value;
			copy.ui8Value = this.ui8Value;
			copy.uintValue = this.uintValue;
			copy.r4Value = this.r4Value;
			copy.r8Value = this.r8Value;
			copy.decimalValue = this.decimalValue;
			copy.lpstrValue = this.lpstrValue;
			copy.lpwstrValue = this.lpwstrValue;
			copy.bstrValue = this.bstrValue;
			copy.dateValue = this.dateValue;
			copy.filetimeValue = this.filetimeValue;
			copy.boolValue = this.boolValue;
			copy.cyValue = this.cyValue;
			copy.errorValue = this.errorValue;
			copy.streamValue = this.streamValue;
			copy.ostreamValue = this.ostreamValue;
			copy.storageValue = this.storageValue;
			copy.ostorageValue = this.ostorageValue;
			copy.clsidValue = this.clsidValue;
			// valueKind is copied too, so the copy writes the same child element as the original.
			copy.valueKind = this.valueKind;
			return copy;
		}
		
		/// <summary>
		/// Exposes Clone through the ElementBase signature, so code holding only the base type can
		/// copy a property.
		/// </summary>
		public override ElementBase CloneElement()
		{
			return this.Clone();
		}
	}
	#pragma warning restore 1591
}
