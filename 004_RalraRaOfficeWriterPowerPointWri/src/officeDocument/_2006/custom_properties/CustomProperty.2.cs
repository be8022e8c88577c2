/*
 * Reads one custom property from XML and writes it back out. The reader constructor takes the
 * fmtid, pid, name and linkTarget attributes. It then walks the child elements and keeps each
 * typed value it finds in its own field, setting kind to say which one it holds. Writing goes the
 * other way: WriteAttributes emits the attributes, and WriteChildren calls one writer per value
 * type in a fixed order, where only the writer whose kind matches produces output. CreateCopy
 * copies every field into a new instance, and CloneElement exposes it to callers that only know
 * ElementBase.
 */
using System;
using System.Web;
using System.IO;
using System.Xml;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

using RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.docPropsVTypes;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.custom_properties 
{
    /// <summary>
    /// Class used to represent custom-properties::element::CT_Property.
    /// </summary>
    internal partial class CustomProperty : ElementBase 
    {
        #region Constructors

        /// <summary>
        /// Leaves every field at its default, with kind unset and all specified flags false.
        /// Callers then fill it through the setters or by copying, as CreateCopy does.
        /// </summary>
        public CustomProperty() 
        {
        }
        
        /// <summary>
        /// Expects the reader positioned on this property's start element, so GetAttribute can see
        /// its attributes. Because the child loop below runs until EOF, the reader should end at
        /// this element, as the subtree readers this constructor builds for nested values do.
        /// </summary>
        public CustomProperty(System.Xml.XmlReader reader) : base(reader)
        
        {
            string tempString;
            // The second argument is the empty namespace, so only unprefixed attributes are found;
            // a null result means the attribute is absent.
            tempString = reader.GetAttribute("fmtid","");
            if (tempString != null) 
            {
                // An attribute present but empty is treated like an absent one: the field and its
                // specified flag stay untouched.
                if (tempString.Length > 0)
                {
                    // Convert.ToString on a string with a format provider returns the same string,
                    // so fmtId gets the raw attribute text.
                    fmtId = Convert.ToString(tempString, CultureInfo.InvariantCulture);
                    fmtIdSpecified = true;
                }
            }
            tempString = reader.GetAttribute("pid","");
            if (tempString != null) 
            {
                if (tempString.Length > 0)
                {
                    // Invariant culture parsing means "12" gives 12 whatever the machine's locale.
                    // Text such as "x" throws FormatException, and "3000000000" throws
                    // OverflowException because it exceeds Int32.MaxValue.
                    pid = Convert.ToInt32(tempString, CultureInfo.InvariantCulture);
                    pidSpecified = true;
                }
            }
            tempString = reader.GetAttribute("name","");
            if (tempString != null) 
            {
                if (tempString.Length > 0)
                {
                    // Setting nameSpecified here is what makes WriteAttributes emit the name
                    // attribute again on output.
                    name = Convert.ToString(tempString, CultureInfo.InvariantCulture);
                    nameSpecified = true;
                }
            }
            tempString = reader.GetAttribute("linkTarget","");
            if (tempString != null) 
            {
                if (tempString.Length > 0)
                {
                    // linkTargetSpecified controls output in the same way, so an empty linkTarget
                    // attribute in the input is dropped when the property is written back.
                    linkTarget = Convert.ToString(tempString, CultureInfo.InvariantCulture);
                    linkTargetSpecified = true;
                }
            }
            #region (child elements)
            // Tracks whether the reader has already been moved past the current element, so the
            // loop does not call Read a second time and skip a sibling node.
            bool advanced = false;
            while (!reader.EOF)
            {
                // ReadInnerXml and Skip both leave the reader on the node after the element, so an
                // extra Read after them would pass over the next node.
                if (!advanced)
                {
                    reader.Read();
                }
                // Cleared before the checks so the next pass advances normally unless a case below
                // sets it again.
                advanced = false;
                // Text, whitespace, comments and end tags are passed over. Only element starts can
                // carry a value.
                if (reader.NodeType != System.Xml.XmlNodeType.Element) 
                {
                    continue;
                }
                // support custom namespace elements
                advanced = ProcessElement(reader);
                // When ProcessElement returns true, the whole element is skipped, which leaves the
                // reader beyond it. advanced then stays true so the next pass does not Read.
                if (advanced)
                {
                    reader.Skip();
                    continue;
                }
            
                // Matching is on the local name only, so a prefix makes no difference. If more
                // than one value element appears, each one stores its field and the last one
                // decides kind. Earlier fields keep their values but are no longer written.
                switch (reader.LocalName)
                {
                    // A vector gets its own subtree reader. Calling Read on it moves onto the
                    // vector start element before the container parses it. advanced stays false
                    // here, so the outer reader moves on with Read on the next pass.
                    case "vector":
                        {
                        System.Xml.XmlReader sreader = reader.ReadSubtree();
                        sreader.Read();
                        vector = new VectorContainer(sreader);
                        kind = ValueKind.Vector;
                        }
                        break;
                    // Parsed the same way as vector, through a subtree reader positioned on the
                    // array start element.
                    case "array":
                        {
                        System.Xml.XmlReader sreader = reader.ReadSubtree();
                        sreader.Read();
                        array = new VariantArray(sreader);
                        kind = ValueKind.Array;
                        }
                        break;
                    case "lpstr":
                        // ReadInnerXml returns markup with entity references still in it.
                        // HtmlDecode turns them into characters, for example "a &amp; b" becomes
                        // "a & b", before the text is stored.
                        lpstr = Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.Lpstr;
                        advanced = true;
                        break;
                    case "blob":
                        blob = Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.Blob;
                        advanced = true;
                        break;
                    // vstream is a nested element, so it goes through a subtree reader like vector
                    // and array, not through ReadInnerXml.
                    case "vstream":
                        {
                        System.Xml.XmlReader sreader = reader.ReadSubtree();
                        sreader.Read();
                        vstream = new VStreamContainer(sreader);
                        kind = ValueKind.VStream;
                        }
                        break;
                    // The decoded text is parsed as a signed byte in the range -128 to 127: "-5"
                    // gives -5, while "200" throws OverflowException.
                    case "i1":
                        i1 = Convert.ToSByte(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.I1;
                        advanced = true;
                        break;
                    case "ostorage":
                        ostorage = Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.Ostorage;
                        advanced = true;
                        break;
                    // Parsed into a 64-bit signed integer. A value outside the long range throws
                    // OverflowException from Convert.
                    case "i8":
                        i8 = Convert.ToInt64(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.I8;
                        advanced = true;
                        break;
                    // Unsigned parsing rejects a leading minus: "-1" throws OverflowException,
                    // while "18446744073709551615" is accepted as UInt64.MaxValue.
                    case "ui8":
                        ui8 = Convert.ToUInt64(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.Ui8;
                        advanced = true;
                        break;
                    case "lpwstr":
                        lpwstr = Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.Lpwstr;
                        advanced = true;
                        break;
                    case "decimal":
                        decimalValue = Convert.ToDouble(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.Decimal;
                        advanced = true;
                        break;
                    // Parsed with invariant-culture DateTime rules. Text that does not form a date
                    // throws FormatException.
                    case "date":
                        date = Convert.ToDateTime(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.Date;
                        advanced = true;
                        break;
                    case "error":
                        error = Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.Error;
                        advanced = true;
                        break;
                    case "i4":
                        i4 = Convert.ToInt32(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.I4;
                        advanced = true;
                        break;
                    case "stream":
                        stream = Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.Stream;
                        advanced = true;
                        break;
                    case "uint":
                        uintValue = Convert.ToUInt32(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.Uint;
                        advanced = true;
                        break;
                    case "int":
                        intValue = Convert.ToInt32(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.Int;
                        advanced = true;
                        break;
                    case "cy":
                        cy = Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.Cy;
                        advanced = true;
                        break;
                    // empty holds no text, yet it still gets a subtree reader and an EmptyElement,
                    // so it can be written back as an element.
                    case "empty":
                        {
                        System.Xml.XmlReader sreader = reader.ReadSubtree();
                        sreader.Read();
                        empty = new EmptyElement(sreader);
                        kind = ValueKind.Empty;
                        }
                        break;
                    case "i2":
                        i2 = Convert.ToInt16(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.I2;
                        advanced = true;
                        break;
                    case "bstr":
                        bstr = Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.Bstr;
                        advanced = true;
                        break;
                    case "oblob":
                        oblob = Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.Oblob;
                        advanced = true;
                        break;
                    // The decoded text goes to OnOffConverter.Parse instead of a Convert method,
                    // so the accepted spellings depend on that converter.
                    case "bool":
                        boolValue = OnOffConverter.Parse(HttpUtility.HtmlDecode(reader.ReadInnerXml()));
                        kind = ValueKind.Bool;
                        advanced = true;
                        break;
                    case "ostream":
                        ostream = Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.Ostream;
                        advanced = true;
                        break;
                    // Parsed exactly like date, with invariant-culture DateTime rules, but stored
                    // in fileTime under its own kind.
                    case "filetime":
                        fileTime = Convert.ToDateTime(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.FileTime;
                        advanced = true;
                        break;
                    case "clsid":
                        clsid = Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.Clsid;
                        advanced = true;
                        break;
                    // Parsed into a double with invariant culture, so "2.5" gives 2.5 regardless
                    // of locale.
                    case "r8":
                        r8 = Convert.ToDouble(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.R8;
                        advanced = true;
                        break;
                    case "storage":
                        storage = Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.Storage;
                        advanced = true;
                        break;
                    case "ui2":
                        ui2 = Convert.ToUInt16(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.Ui2;
                        advanced = true;
                        break;
                    case "r4":
                        r4 = Convert.ToDouble(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.R4;
                        advanced = true;
                        break;
                    case "ui4":
                        ui4 = Convert.ToUInt32(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.Ui4;
                        advanced = true;
                        break;
                    // Handled like empty: the element goes to a NullElement through a subtree
                    // reader, and the outer reader is advanced with Read on the next pass.
                    case "null":
                        {
                        System.Xml.XmlReader sreader = reader.ReadSubtree();
                        sreader.Read();
                        nullValue = new NullElement(sreader);
                        kind = ValueKind.Null;
                        }
                        break;
                    // Parsed as an unsigned byte from 0 to 255: "255" gives 255, while "256" or
                    // "-1" throws OverflowException.
                    case "ui1":
                        ui1 = Convert.ToByte(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
                        kind = ValueKind.Ui1;
                        advanced = true;
                        break;
                    // Any other element is ignored, and the next pass's Read moves into or past it
                    // node by node.
                    default:
                        break;
                }
            }
            #endregion (child elements)
        }
        #endregion

        #region Support methods


            /// <summary>
            /// Clears only the name and linkTarget flags, so a later WriteAttributes leaves those
            /// two attributes out. Their stored strings stay in place.
            /// </summary>
            protected override void ResetState()
            {
            nameSpecified = false;
            linkTargetSpecified = false;
            }

            /// <summary>
            /// Nothing to prepare for this element.
            /// </summary>
            protected override void InitializeState()
            {
            }

            /// <summary>
            /// Nothing to clear for this element.
            /// </summary>
            protected override void ClearState()
            {
            }

        #endregion

        #region Accessors

        /// <summary>
        /// Write-only, and it leaves fmtIdSpecified alone. WriteAttributes emits fmtid from the
        /// field either way.
        /// </summary>
        public string FormatId
        {
            set { fmtId = value; }
        }

        /// <summary>
        /// Write-only like FormatId. The pid attribute is always written from this field.
        /// </summary>
        public int Pid
        {
            set { pid = value; }
        }

        public string Name
        
        {
            get { return name; }
            // Assigning null clears the flag, so the name attribute is omitted on write. Any
            // non-null string, even an empty one, is emitted.
            set { name = value; nameSpecified = value != null; }
        }

        public int Int32Value
        
        {
            // Backed by the i4 field. Setting it does not change kind, so the value is written
            // only once Kind is ValueKind.I4.
            get { return i4; }
            set { i4 = value; }
        }

        public double DoubleValue
        
        {
            // Backed by r8. It is written only when Kind is ValueKind.R8.
            get { return r8; }
            set { r8 = value; }
        }

        public string WideStringValue
        
        {
            // Backed by lpwstr. It is written when Kind is ValueKind.Lpwstr and the string is not
            // null.
            get { return lpwstr; }
            set { lpwstr = value; }
        }

        public System.DateTime FileTimeValue
        
        {
            // Backed by fileTime, which comes out as a filetime element only when Kind is
            // ValueKind.FileTime.
            get { return fileTime; }
            set { fileTime = value; }
        }

        public OnOffConverter BoolValue
        
        {
            // Backed by boolValue. It is emitted as a bool element when Kind is ValueKind.Bool.
            get { return boolValue; }
            set { boolValue = value; }
        }

        public ValueKind Kind
        {
            get { return kind; }
            // Changing Kind picks which stored field WriteChildren writes. It does not clear or
            // convert the other fields, so switching back to an earlier kind writes that kind's
            // old value again.
            set { kind = value; }
        }


        #endregion

        #region Methods

        /// <summary>
        /// Passes the custom-properties namespace to WriteElementCore. omitEnclosingTags is
        /// forwarded for callers that want the tags left out.
        /// </summary>
        public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext options, bool omitEnclosingTags)
        {
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties", options, omitEnclosingTags);
        }

        /// <summary>
        /// Same as the overload above, without the omitEnclosingTags argument.
        /// </summary>
        public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext options)
        {
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties", options);
        }
        /// <summary>
        /// fmtid and pid are written on every call, even if they were never read or set, in which
        /// case pid comes out as 0. name and linkTarget depend on their specified flags, and the
        /// attribute order is fixed: fmtid, pid, name, linkTarget.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter writer)
        {
            // append attribute fmtid
            writer.Write(" fmtid=\"");
            // Delegates the text form of the value to ElementBase.WriteValue.
            ElementBase.WriteValue(writer, fmtId);
            writer.Write("\"");
            // append attribute pid
            writer.Write(" pid=\"");
            ElementBase.WriteValue(writer, pid);
            writer.Write("\"");
            // append attribute name
            if (nameSpecified)
            {
                writer.Write(" name=\"");
                ElementBase.WriteValue(writer, name);
                writer.Write("\"");
            }
            // append attribute linkTarget
            if (linkTargetSpecified)
            {
                writer.Write(" linkTarget=\"");
                ElementBase.WriteValue(writer, linkTarget);
                writer.Write("\"");
            }
        }

        /// <summary>
        /// Every writer is called, but each one checks kind first, so the value element produced is
        /// the one matching the current kind. The call order here has no effect on which value
        /// appears.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter writer, WriteContext options)
        {
            WriteVectorValue(writer, options);
            WriteArrayValue(writer, options);
            WriteBlobValue(writer, options);
            WriteOblobValue(writer, options);
            WriteEmptyValue(writer, options);
            WriteNullValue(writer, options);
            WriteI1Value(writer, options);
            WriteI2Value(writer, options);
            WriteI4Value(writer, options);
            WriteI8Value(writer, options);
            WriteIntValue(writer, options);
            WriteUi1Value(writer, options);
            WriteUi2Value(writer, options);
            WriteUi4Value(writer, options);
            WriteUi8Value(writer, options);
            WriteUintValue(writer, options);
            WriteR4Value(writer, options);
            WriteR8Value(writer, options);
            WriteDecimalValue(writer, options);
            WriteLpstrValue(writer, options);
            WriteLpwstrValue(writer, options);
            WriteBstrValue(writer, options);
            WriteDateValue(writer, options);
            WriteFileTimeValue(writer, options);
            WriteBoolValue(writer, options);
            WriteCyValue(writer, options);
            WriteErrorValue(writer, options);
            WriteStreamValue(writer, options);
            WriteOstreamValue(writer, options);
            WriteStorageValue(writer, options);
            WriteOstorageValue(writer, options);
            WriteVStreamValue(writer, options);
            WriteClsidValue(writer, options);
        }
        /// <summary>
        /// Writes a newline once kind is Vector, even when vector is null, and writes the nested
        /// element only if one exists. The element name and the docPropsVTypes namespace are passed
        /// to the vector's own method.
        /// </summary>
        public void WriteVectorValue(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.Vector)
            {
                writer.Write("\n");
                if (vector != null)
                {
                    vector.ᜁ(writer, "vector", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", options);
                }
            }
        }
        /// <summary>
        /// Same pattern as the vector writer: a newline whenever kind is Array, then the array
        /// element only when array is not null.
        /// </summary>
        public void WriteArrayValue(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.Array)
            {
                writer.Write("\n");
                if (array != null)
                {
                    array.ᜁ(writer, "array", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", options);
                }
            }
        }
        /// <summary>
        /// String-backed kinds also require a non-null field. A Blob kind with a null blob writes
        /// nothing at all.
        /// </summary>
        public void WriteBlobValue(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.Blob && blob != null)
            {
                ElementBase.WriteSimpleElement(writer, options, "blob", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", blob);
            }
        }
        /// <summary>
        /// Like blob, oblob is written only when kind matches and the string is set.
        /// </summary>
        public void WriteOblobValue(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.Oblob && oblob != null)
            {
                ElementBase.WriteSimpleElement(writer, options, "oblob", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", oblob);
            }
        }
        /// <summary>
        /// Newline first, then the nested empty element if one was parsed or copied.
        /// </summary>
        public void WriteEmptyValue(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.Empty)
            {
                writer.Write("\n");
                if (empty != null)
                {
                    empty.ᜁ(writer, "empty", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", options);
                }
            }
        }
        /// <summary>
        /// Writes the null value element the same way as empty, guarded by both kind and a non-null
        /// nullValue.
        /// </summary>
        public void WriteNullValue(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.Null)
            {
                writer.Write("\n");
                if (nullValue != null)
                {
                    nullValue.ᜁ(writer, "null", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", options);
                }
            }
        }
        /// <summary>
        /// Same newline-then-nested pattern for vstream.
        /// </summary>
        public void WriteVStreamValue(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.VStream)
            {
                writer.Write("\n");
                if (vstream != null)
                {
                    vstream.ᜁ(writer, "vstream", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", options);
                }
            }
        }
        /// <summary>
        /// Value-type fields cannot be null, so the numeric writers check only kind. A property
        /// whose kind is I1 but was never assigned writes 0.
        /// </summary>
        public void WriteI1Value(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.I1)
            {
                ElementBase.WriteSimpleElement(writer, options, "i1", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", i1);
            }
        }
        /// <summary>
        /// Writes the i2 field as an i2 element when kind is I2.
        /// </summary>
        public void WriteI2Value(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.I2)
            {
                ElementBase.WriteSimpleElement(writer, options, "i2", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", i2);
            }
        }
        /// <summary>
        /// The same field that Int32Value reads and writes.
        /// </summary>
        public void WriteI4Value(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.I4)
            {
                ElementBase.WriteSimpleElement(writer, options, "i4", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", i4);
            }
        }
        public void WriteI8Value(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.I8)
            {
                ElementBase.WriteSimpleElement(writer, options, "i8", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", i8);
            }
        }
        /// <summary>
        /// int and i4 are separate fields with separate kinds, even though both hold Int32 values.
        /// </summary>
        public void WriteIntValue(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.Int)
            {
                ElementBase.WriteSimpleElement(writer, options, "int", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", intValue);
            }
        }
        /// <summary>
        /// Writes the unsigned byte field when kind is Ui1.
        /// </summary>
        public void WriteUi1Value(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.Ui1)
            {
                ElementBase.WriteSimpleElement(writer, options, "ui1", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ui1);
            }
        }
        public void WriteUi2Value(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.Ui2)
            {
                ElementBase.WriteSimpleElement(writer, options, "ui2", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ui2);
            }
        }
        public void WriteUi4Value(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.Ui4)
            {
                ElementBase.WriteSimpleElement(writer, options, "ui4", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ui4);
            }
        }
        public void WriteUi8Value(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.Ui8)
            {
                ElementBase.WriteSimpleElement(writer, options, "ui8", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ui8);
            }
        }

        /// <summary>
        /// uint and ui4 are likewise separate fields and kinds, both UInt32.
        /// </summary>
        public void WriteUintValue(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.Uint)
            {
                ElementBase.WriteSimpleElement(writer, options, "uint", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", uintValue);
            }
        }
        public void WriteR4Value(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.R4)
            {
                // The r4 field is a double, so the value passed to WriteSimpleElement keeps double
                // precision.
                ElementBase.WriteSimpleElement(writer, options, "r4", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", r4);
            }
        }
        public void WriteR8Value(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.R8)
            {
                ElementBase.WriteSimpleElement(writer, options, "r8", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", r8);
            }
        }
        public void WriteDecimalValue(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.Decimal)
            {
                // Writes the double held for a decimal kind.
                ElementBase.WriteSimpleElement(writer, options, "decimal", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", decimalValue);
            }
        }
        public void WriteDateValue(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.Date)
            {
                // The text form of the DateTime comes from WriteSimpleElement.
                ElementBase.WriteSimpleElement(writer, options, "date", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", date);
            }
        }
        public void WriteFileTimeValue(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.FileTime)
            {
                ElementBase.WriteSimpleElement(writer, options, "filetime", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", fileTime);
            }
        }
        public void WriteBoolValue(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.Bool)
            {
                // Writes the OnOffConverter value that BoolValue exposes.
                ElementBase.WriteSimpleElement(writer, options, "bool", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", boolValue);
            }
        }
        public void WriteLpstrValue(System.IO.TextWriter writer, WriteContext options)
        {
            // Both lpstr and lpwstr need a non-null string. An empty string still produces an
            // element.
            if (kind == ValueKind.Lpstr && lpstr != null)
            {
                ElementBase.WriteSimpleElement(writer, options, "lpstr", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", lpstr);
            }
        }
        public void WriteLpwstrValue(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.Lpwstr && lpwstr != null)
            {
                ElementBase.WriteSimpleElement(writer, options, "lpwstr", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", lpwstr);
            }
        }
        public void WriteBstrValue(System.IO.TextWriter writer, WriteContext options)
        {
            // bstr follows the same kind and null check as the other string kinds.
            if (kind == ValueKind.Bstr && bstr != null)
            {
                ElementBase.WriteSimpleElement(writer, options, "bstr", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", bstr);
            }
        }
        public void WriteCyValue(System.IO.TextWriter writer, WriteContext options)
        {
            // cy is kept and written as its raw decoded text, not as a number.
            if (kind == ValueKind.Cy && cy != null)
            {
                ElementBase.WriteSimpleElement(writer, options, "cy", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", cy);
            }
        }
        public void WriteErrorValue(System.IO.TextWriter writer, WriteContext options)
        {
            // error is kept as text and written unchanged.
            if (kind == ValueKind.Error && error != null)
            {
                ElementBase.WriteSimpleElement(writer, options, "error", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", error);
            }
        }
        public void WriteStreamValue(System.IO.TextWriter writer, WriteContext options)
        {
            // stream, ostream, storage and ostorage are all handled as plain strings here.
            if (kind == ValueKind.Stream && stream != null)
            {
                ElementBase.WriteSimpleElement(writer, options, "stream", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", stream);
            }
        }
        public void WriteOstreamValue(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.Ostream && ostream != null)
            {
                ElementBase.WriteSimpleElement(writer, options, "ostream", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ostream);
            }
        }
        public void WriteStorageValue(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.Storage && storage != null)
            {
                ElementBase.WriteSimpleElement(writer, options, "storage", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", storage);
            }
        }
        public void WriteOstorageValue(System.IO.TextWriter writer, WriteContext options)
        {
            if (kind == ValueKind.Ostorage && ostorage != null)
            {
                ElementBase.WriteSimpleElement(writer, options, "ostorage", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ostorage);
            }
        }
        public void WriteClsidValue(System.IO.TextWriter writer, WriteContext options)
        {
            // The last writer in WriteChildren's order. clsid is written as the decoded string
            // read from input.
            if (kind == ValueKind.Clsid && clsid != null)
            {
                ElementBase.WriteSimpleElement(writer, options, "clsid", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", clsid);
            }
        }

        /// <summary>
        /// Builds a new instance field by field. name and linkTarget are copied only when flagged,
        /// so an unflagged value stays null in the copy. Strings and value types are assigned
        /// directly.
        /// </summary>
        public CustomProperty CreateCopy()
        {
            CustomProperty copy = new CustomProperty();
            copy.fmtId = fmtId;
            copy.fmtIdSpecified = fmtIdSpecified;
            copy.pid = pid;
            copy.pidSpecified = pidSpecified;
            if (nameSpecified)
            {
                copy.nameSpecified = true;
                copy.name = name;
            }
            if (linkTargetSpecified)
            {
                copy.linkTargetSpecified = true;
                copy.linkTarget = linkTarget;
            }
            // Each nested value is rebuilt through a call on the source object, and a null source
            // field stays null in the copy.
            copy.vector = vector == null ? null : vector.fzw();
            copy.array = array == null ? null : array.CreateCopy();
            copy.empty = empty == null ? null : empty.fzy();
            copy.nullValue = nullValue == null ? null : nullValue.fzz();
            copy.vstream = vstream == null ? null : vstream.gaa();
            copy.blob = blob;
            copy.oblob = oblob;
            copy.i1 = i1;
            copy.i2 = i2;
            copy.i4 = i4;
            copy.i8 = i8;
            copy.intValue = intValue;
            copy.ui1 = ui1;
            copy.ui2 = ui2;
            copy.ui4 = ui4;
            copy.ui8 = ui8;
            copy.uintValue = uintValue;
            copy.r4 = r4;
            copy.r8 = r8;
            copy.decimalValue = decimalValue;
            copy.lpstr = lpstr;
            copy.lpwstr = lpwstr;
            copy.bstr = bstr;
            copy.date = date;
            copy.fileTime = fileTime;
            copy.boolValue = boolValue;
            copy.cy = cy;
            copy.error = error;
            copy.stream = stream;
            copy.ostream = ostream;
            copy.storage = storage;
            copy.ostorage = ostorage;
            copy.clsid = clsid;
            // kind is copied too, so the copy writes the same value element as the source.
            copy.kind = kind;
            return copy;
        }

        /// <summary>
        /// Gives callers that only hold an ElementBase the same copy that CreateCopy produces.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return CreateCopy();
        }
        #endregion
    }

}
