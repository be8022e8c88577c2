/*
 * Reads and writes one variant value from the docPropsVTypes schema. The reader constructor walks
 * the children of a variant node and offers each element first to the base class's ProcessElement.
 * Otherwise it matches the element's local name to one of thirty-five kinds, stores the parsed
 * value in the matching property and records that kind in Kind. Container kinds (variant, vector,
 * array, empty, null, vstream, cf) are built by their own types from a sub-reader, while scalar
 * kinds are parsed from the decoded inner text with invariant-culture conversions. On output,
 * WriteChildren calls one writer per kind, and each writer returns at once unless Kind names its
 * own kind, so only the value chosen last on read is written. DeepCopy duplicates every stored
 * value together with Kind, and Clone exposes that copy through the base type.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.docPropsVTypes
{
	#region Using Directives

	using System;
	using System.IO;
	using System.Xml;
	using System.Web;
	using System.Globalization;
	using RalraRa.OfficeWriter.PowerPointWriter.Parser;
	using NullElement = RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VariantVectorElement;
	using VStreamContainer = RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VersionedTextElement;
	using CfElement = RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.FormattedStringValue;

	#endregion

	internal partial class VariantValue : ValueBase
	{
		// Default Constructor
		public VariantValue()
		{
		}

		// Reader Constructor
		public VariantValue(XmlReader p_reader)
			: base( p_reader )
		{
			// local globals
			XmlReader xmlReader = p_reader;
			// code to handle XmlReader
			bool hasElement = false;
			// Callers hand in a reader already on the variant's start tag, so the first pass reads
			// past that tag to the first child. For a reader made by ReadSubtree, EOF is reached
			// at the end of that one element, which keeps a nested variant from reading into its
			// parent's siblings.
			while ( false == xmlReader.EOF )
			{ // while
				// A true flag means the previous step has already moved the reader past an
				// element, by Skip or ReadInnerXml, and left it on the next node. Calling Read
				// again here would step over that node and could lose a sibling element.
				if ( hasElement )
				{ // set hasElement to false
					hasElement = false;
				}
				else
				{ // advance reader to next element
					xmlReader.Read();
				}
				// Text, whitespace, comments and end tags are passed over; only element nodes are
				// matched against the kind names below.
				if ( xmlReader.NodeType != XmlNodeType.Element )
				{ // not an element
					continue;
				}
				// The base class gets the first look at every element; when it returns true the
				// element is treated as handled and none of the kind branches below run for it.
				hasElement = ProcessElement( xmlReader );
				if ( hasElement )
				{ // any element type
					// Skip moves to the node after the element's end tag, and hasElement stays
					// true, so the next pass starts from that node instead of reading once more.
					xmlReader.Skip();
				}
				else if ( xmlReader.LocalName == "variant" )
				{ // <variant>: AnyElementCollection-required
					// The sub-reader is confined to this one element, and the Read puts it on the
					// element's own start tag, the position the constructors expect. As the child
					// constructor reads through the sub-reader the outer reader moves with it, and
					// hasElement stays false, so the loop's next Read steps on from there.
					XmlReader vartantReader = xmlReader.ReadSubtree();
					vartantReader.Read();  // position on start tag
					// Recursion: a nested variant is parsed by this same constructor with the same
					// rules, so variants can nest to any depth the input has.
					NestedVariant = new VariantValue( vartantReader );
				// Each branch overwrites Kind. If a variant holds several value elements, the last
				// one decides what is written later, while properties set by earlier elements keep
				// their values.
				Kind = VariantKind.Variant;

				}
				else if ( xmlReader.LocalName == "vector" )
				{ // <vector>: AnyElementVector-optional
					XmlReader xmlSubReader = xmlReader.ReadSubtree();
					xmlSubReader.Read();  // position on start tag
					// The vector's contents are parsed entirely by VectorContainer from the
					// sub-reader; this class only keeps the result.
					VectorValue = new VectorContainer( xmlSubReader );

				Kind = VariantKind.Vector;
				}
				else if ( xmlReader.LocalName == "array" )
				{ // <array>: AnyElementArray-optional
					XmlReader xmlSubReader = xmlReader.ReadSubtree();
					xmlSubReader.Read();  // position on start tag
					// The array's contents are parsed by VariantArray from its own sub-reader.
					ArrayValue = new VariantArray( xmlSubReader );

				Kind = VariantKind.Array;
				}
				else if ( xmlReader.LocalName == "empty" )
				{ // <empty>: AnyElementAbstractOverLayed-optional
					XmlReader xmlSubReader = xmlReader.ReadSubtree();
					xmlSubReader.Read();  // position on start tag
					// EmptyValue is built as a VariantArrayElement, named here by its full type
					// name.
					EmptyValue = new RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VariantArrayElement( xmlSubReader );

				Kind = VariantKind.Empty;
				}
				else if ( xmlReader.LocalName == "null" )
				{ // <null>: AnyElementAbstractOverLayed-optional
					XmlReader xmlSubReader = xmlReader.ReadSubtree();
					xmlSubReader.Read();  // position on start tag
					// NullElement is the alias declared in the using directives at the top of the
					// file.
					NullValue = new NullElement( xmlSubReader );

				Kind = VariantKind.Null;
				}
				else if ( xmlReader.LocalName == "vstream" )
				{ // <vstream>: AnyElementAbstractOverLayed-optional
					XmlReader xmlSubReader = xmlReader.ReadSubtree();
					xmlSubReader.Read();  // position on start tag
					// VStreamContainer is also an alias from the using directives; it parses the
					// vstream element from the sub-reader.
					VstreamValue = new VStreamContainer( xmlSubReader );

				Kind = VariantKind.Vstream;
				}
				else if ( xmlReader.LocalName == "cf" )
				{ // <cf>: AnyElementAbstractOverLayed-optional
					XmlReader xmlSubReader = xmlReader.ReadSubtree();
					xmlSubReader.Read();  // position on start tag
					// CfElement, another alias from the using directives, parses the cf element.
					CfValue = new CfElement( xmlSubReader );

				Kind = VariantKind.Cf;
				}
				else if ( xmlReader.LocalName == "blob" )
				{ // <blob>: AnyElement-optional
					// ReadInnerXml returns the content with entities still escaped, and it moves
					// the reader past the end tag; HtmlDecode turns, for example, "a&amp;b" back
					// into "a&b". Setting hasElement stops the loop from reading past the node the
					// reader now sits on.
					BlobValue = Convert.ToString( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Blob; hasElement = true;

				}
				else if ( xmlReader.LocalName == "oblob" )
				{ // <oblob>: AnyElement-optional
					// Handled like blob: the decoded inner text is stored unchanged, and the flag
					// stops an extra Read.
					OblobValue = Convert.ToString( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Oblob; hasElement = true;

				}
				else if ( xmlReader.LocalName == "i1" )
				{ // <i1>: primitiveElement-optional-simpleType
					// Example: <i1>-5</i1> stores -5. Text of 200 is outside the sbyte range and
					// makes Convert throw OverflowException, and an empty element yields "" and a
					// FormatException. Either exception leaves the constructor unhandled.
					I1Value = Convert.ToSByte( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.I1; hasElement = true;

				}
				else if ( xmlReader.LocalName == "i2" )
				{ // <i2>: primitiveElement-optional-simpleType
					// Accepts -32768 through 32767; text outside that range throws
					// OverflowException.
					I2Value = Convert.ToInt16( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.I2; hasElement = true;

				}
				else if ( xmlReader.LocalName == "i4" )
				{ // <i4>: primitiveElement-optional-simpleType
					// Example: <i4>42</i4> stores 42 and sets Kind to I4.
					I4Value = Convert.ToInt32( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.I4; hasElement = true;

				}
				else if ( xmlReader.LocalName == "i8" )
				{ // <i8>: primitiveElement-optional-simpleType
					// Parsed as a 64-bit integer; text outside the long range throws.
					I8Value = Convert.ToInt64( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.I8; hasElement = true;

				}
				else if ( xmlReader.LocalName == "int" )
				{ // <int>: primitiveElement-optional-simpleType
					// Parsed the same way as i4 into an Int32; the two differ only in Kind and so
					// in the element name written back out.
					IntValue = Convert.ToInt32( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Int; hasElement = true;

				}
				else if ( xmlReader.LocalName == "ui1" )
				{ // <ui1>: primitiveElement-optional-simpleType
					// Accepts 0 through 255, so text such as -1 or 256 throws OverflowException.
					Ui1Value = Convert.ToByte( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Ui1; hasElement = true;

				}
				else if ( xmlReader.LocalName == "ui2" )
				{ // <ui2>: primitiveElement-optional-simpleType
					// Accepts 0 through 65535.
					Ui2Value = Convert.ToUInt16( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Ui2; hasElement = true;

				}
				else if ( xmlReader.LocalName == "ui4" )
				{ // <ui4>: primitiveElement-optional-simpleType
					// Parsed as an unsigned 32-bit value; a leading minus sign on a nonzero number
					// throws.
					Ui4Value = Convert.ToUInt32( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Ui4; hasElement = true;

				}
				else if ( xmlReader.LocalName == "ui8" )
				{ // <ui8>: primitiveElement-optional-simpleType
					// Parsed as an unsigned 64-bit value.
					Ui8Value = Convert.ToUInt64( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Ui8; hasElement = true;

				}
				else if ( xmlReader.LocalName == "uint" )
				{ // <uint>: primitiveElement-optional-simpleType
					// Parsed like ui4 into a UInt32; it differs from ui4 only in Kind and the
					// element name written.
					UintValue = Convert.ToUInt32( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Uint; hasElement = true;

				}
				else if ( xmlReader.LocalName == "r4" )
				{ // <r4>: primitiveElement-optional-simpleType
					// r4 text is parsed into a double. The invariant culture treats a period as
					// the decimal point and a comma as a group separator, so "1.5" gives 1.5 but
					// "1,5" gives 15.
					R4Value = Convert.ToDouble( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.R4; hasElement = true;

				}
				else if ( xmlReader.LocalName == "r8" )
				{ // <r8>: primitiveElement-optional-simpleType
					// Parsed the same way as r4, with the invariant culture's number rules.
					R8Value = Convert.ToDouble( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.R8; hasElement = true;

				}
				else if ( xmlReader.LocalName == "decimal" )
				{ // <decimal>: primitiveElement-optional-simpleType
					DecimalValue = Convert.ToDouble( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Decimal; hasElement = true;

				}
				else if ( xmlReader.LocalName == "lpstr" )
				{ // <lpstr>: primitiveElement-optional-simpleType
					// String kinds keep the decoded text unchanged; an empty element stores an
					// empty string, not null.
					LpstrValue = Convert.ToString( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Lpstr; hasElement = true;

				}
				else if ( xmlReader.LocalName == "lpwstr" )
				{ // <lpwstr>: primitiveElement-optional-simpleType
					// Kept as decoded text, the same as lpstr.
					LpwstrValue = Convert.ToString( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Lpwstr; hasElement = true;

				}
				else if ( xmlReader.LocalName == "bstr" )
				{ // <bstr>: primitiveElement-optional-simpleType
					// Kept as decoded text, the same as lpstr.
					BstrValue = Convert.ToString( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Bstr; hasElement = true;

				}
				else if ( xmlReader.LocalName == "date" )
				{ // <date>: primitiveElement-optional-simpleType
					// Parsed by Convert.ToDateTime under the invariant culture; text it cannot
					// read throws FormatException, and an empty element does too.
					DateValue = Convert.ToDateTime( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Date; hasElement = true;

				}
				else if ( xmlReader.LocalName == "filetime" )
				{ // <filetime>: primitiveElement-optional-simpleType
					// Parsed into a DateTime the same way as date.
					FiletimeValue = Convert.ToDateTime( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Filetime; hasElement = true;

				}
				else if ( xmlReader.LocalName == "bool" )
				{ // <bool>: primitiveElement-optional-javaType
					// The decoded boolean text is passed to OnOffConverter.Parse, which produces
					// the stored value.
					BoolValue = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ) );
				Kind = VariantKind.Bool; hasElement = true;

				}
				else if ( xmlReader.LocalName == "cy" )
				{ // <cy>: primitiveElement-optional-simpleType
					// Currency text is kept as a string and is not parsed as a number.
					this.CurrencyValue = Convert.ToString( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Cy; hasElement = true;

				}
				else if ( xmlReader.LocalName == "error" )
				{ // <error>: primitiveElement-optional-simpleType
					// Stored as decoded text, without any parsing.
					ErrorValue = Convert.ToString( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Error; hasElement = true;

				}
				else if ( xmlReader.LocalName == "stream" )
				{ // <stream>: primitiveElement-optional-simpleType
					// Stored as decoded text; stream, ostream, storage and ostorage are all kept
					// this way.
					StreamValue = Convert.ToString( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Stream; hasElement = true;

				}
				else if ( xmlReader.LocalName == "ostream" )
				{ // <ostream>: primitiveElement-optional-simpleType
					OstreamValue = Convert.ToString( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Ostream; hasElement = true;

				}
				else if ( xmlReader.LocalName == "storage" )
				{ // <storage>: primitiveElement-optional-simpleType
					StorageValue = Convert.ToString( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Storage; hasElement = true;

				}
				else if ( xmlReader.LocalName == "ostorage" )
				{ // <ostorage>: primitiveElement-optional-simpleType
					OstorageValue = Convert.ToString( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Ostorage; hasElement = true;

				}
				else if ( xmlReader.LocalName == "clsid" )
				{ // <clsid>: primitiveElement-optional-simpleType
					// The class id is kept as decoded text; nothing checks its format.
					ClsidValue = Convert.ToString( HttpUtility.HtmlDecode( xmlReader.ReadInnerXml() ), CultureInfo.InvariantCulture );
				Kind = VariantKind.Clsid; hasElement = true;

				}
			} // while

		}  // end reader constructor

		/// <summary>
		/// These base-class state hooks do no work here. This part keeps its values in the
		/// properties set by the reader constructor and by DeepCopy.
		/// </summary>
		protected override void ResetState()
		{
		}

		protected override void InitializeState()
		{
		}

		protected override void ClearState()
		{
		}
		
		/// <summary>
		/// This method will serialize this object the provided TextWriter.
		/// </summary>
		/// <param name="p_writer">TextWriter object to which to write</param>
		/// <param name="name">namespace optionally provided where null indicates no default namespace</param>
		/// <param name="p_nameSpacesNeeded">a WriteContext instance which will accept appended namespace values that are defined in this call</param>
		/// <param name="p_includeNameSpaceDeclarations">whether this call will emit namespace declarations</param>
		public override void WriteElement( TextWriter p_writer, string name, WriteContext p_nameSpacesNeeded , bool p_includeNameSpaceDeclarations )
		{
			// Passes the caller's element name and the fixed docPropsVTypes namespace URI to
			// WriteElementCore, along with whether to emit namespace declarations.
			WriteElementCore( p_writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", p_nameSpacesNeeded, p_includeNameSpaceDeclarations );
		} // end Serialize

		/// <summary>
		/// This method will serialize this object the provided TextWriter.
		/// </summary>
		/// <param name="p_writer">TextWriter object to which to write</param>
		/// <param name="name">namespace optionally provided where null indicates no default namespace</param>
		/// <param name="p_nameSpacesNeeded">a WriteContext instance which will accept appended namespace values that are defined in this call</param>
		public override void WriteElement( TextWriter p_writer, string name, WriteContext p_nameSpacesNeeded   )
		{
			// Same as the four-argument overload, but leaves the declaration choice to
			// WriteElementCore's own overload.
			WriteElementCore( p_writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", p_nameSpacesNeeded );
		} // end Serialize

		[System.Diagnostics.DebuggerStepThrough]
		public override void WriteAttributes( TextWriter p_writer )
		{
			// Forwards to the three-argument WriteElement with no element name and no
			// WriteContext.
			WriteElement( p_writer, null, null );
		}

		[System.Diagnostics.DebuggerStepThrough]
		public override void WriteChildren( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			// Every helper below returns at once unless Kind equals its own kind, and the kinds
			// checked are all different. So at most one of these calls writes anything, and the
			// order of the calls does not change the output.
			WriteVariant( p_writer, p_namespacesNeeded );
			
			WriteVector( p_writer, p_namespacesNeeded );		
			
			WriteArray( p_writer, p_namespacesNeeded );		
			
			WriteBlob( p_writer, p_namespacesNeeded );
		
			WriteOblob( p_writer, p_namespacesNeeded );
		
			WriteEmpty( p_writer, p_namespacesNeeded );
		
			WriteNull( p_writer, p_namespacesNeeded );
		
			WriteI1( p_writer, p_namespacesNeeded );
		
			WriteI2( p_writer, p_namespacesNeeded );
		
			WriteI4( p_writer, p_namespacesNeeded );
		
			WriteI8( p_writer, p_namespacesNeeded );
		
			WriteInt( p_writer, p_namespacesNeeded );
		
			WriteUi1( p_writer, p_namespacesNeeded );
		
			WriteUi2( p_writer, p_namespacesNeeded );
		
			WriteUi4( p_writer, p_namespacesNeeded );
		
			WriteUi8( p_writer, p_namespacesNeeded );
		
			WriteUint( p_writer, p_namespacesNeeded );
		
			WriteR4( p_writer, p_namespacesNeeded );
		
			WriteR8( p_writer, p_namespacesNeeded );
		
			WriteDecimal( p_writer, p_namespacesNeeded );
		
			WriteLpstr( p_writer, p_namespacesNeeded );
		
			WriteLpwstr( p_writer, p_namespacesNeeded );
		
			WriteBstr( p_writer, p_namespacesNeeded );
		
			WriteDate( p_writer, p_namespacesNeeded );
		
			WriteFiletime( p_writer, p_namespacesNeeded );
		
			WriteBool( p_writer, p_namespacesNeeded );
		
			WriteCy( p_writer, p_namespacesNeeded );
		
			WriteError( p_writer, p_namespacesNeeded );
		
			WriteStream( p_writer, p_namespacesNeeded );
		
			WriteOstream( p_writer, p_namespacesNeeded );
		
			WriteStorage( p_writer, p_namespacesNeeded );
		
			WriteOstorage( p_writer, p_namespacesNeeded );
		
			WriteVstream( p_writer, p_namespacesNeeded );
		
			WriteClsid( p_writer, p_namespacesNeeded );
		
			WriteCf( p_writer, p_namespacesNeeded );
		}
		
		//variant)
		public void WriteVariant( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			// This gate is what limits the output to a single kind; properties for other kinds may
			// still hold values and are not written.
			if ( Kind != VariantKind.Variant )
			{
				return;
			}
			// The newline is written once the kind matches, even when NestedVariant is null; in
			// that case the output is only the newline.
			p_writer.Write("\n");
			if ( NestedVariant != null )
			{
				// Recursion: the nested variant writes its own element named variant in the same
				// namespace and passes the same WriteContext down.
				NestedVariant.Write( p_writer, "variant", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", p_namespacesNeeded );
			}
		}
		//vector)
		public void WriteVector( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Vector )
			{
				return;
			}
			p_writer.Write("\n");
			if ( VectorValue != null )
			{
				// The vector writes itself under the element name vector; the other container
				// writers below follow the same pattern with their own names.
				VectorValue.Write( p_writer, "vector", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", p_namespacesNeeded );
			}
		}
		//array)
		public void WriteArray( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Array )
			{
				return;
			}
			p_writer.Write("\n");
			if ( ArrayValue != null )
			{
				ArrayValue.Write( p_writer, "array", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", p_namespacesNeeded );
			}
		}
		//empty)
		public void WriteEmpty( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Empty )
			{
				return;
			}
			p_writer.Write("\n");
			if ( EmptyValue != null )
			{
				// EmptyValue writes itself as the element empty, and NullValue below writes itself
				// as null, each with the shared namespace.
				EmptyValue.Write( p_writer, "empty", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", p_namespacesNeeded );
			}
		}
		//null)
		public void WriteNull( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Null )
			{
				return;
			}
			p_writer.Write("\n");
			if ( NullValue != null )
			{
				NullValue.Write( p_writer, "null", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", p_namespacesNeeded );
			}
		}
		//vstream)
		public void WriteVstream( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Vstream )
			{
				return;
			}
			p_writer.Write("\n");
			if ( VstreamValue != null )
			{
				VstreamValue.Write( p_writer, "vstream", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", p_namespacesNeeded );
			}
		}
		//cf)
		public void WriteCf( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Cf )
			{
				return;
			}
			p_writer.Write("\n");
			if ( CfValue != null )
			{
				CfValue.Write( p_writer, "cf", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", p_namespacesNeeded );
			}
		}
		//i1)
		public void WriteI1( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.I1 )
			{
				return;
			}
			// Numeric and other value-type kinds have no null check, so a matching Kind always
			// writes an element; after DeepCopy or the default constructor this can be the type's
			// default, such as 0.
			ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "i1", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", I1Value );
		}
		//i2) 
		public void WriteI2( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.I2 )
			{
				return;
			}
			ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "i2", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", I2Value );
		}
		//i4) 
		public void WriteI4( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.I4 )
			{
				return;
			}
			ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "i4", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", I4Value );
		}

		//i8) 
		public void WriteI8( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.I8 )
			{
				return;
			}
			ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "i8", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", I8Value );
		}

		//int) 
		public void WriteInt( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Int )
			{
				return;
			}
			ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "int", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", IntValue );
		}
		//ui1) 
		public void WriteUi1( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Ui1 )
			{
				return;
			}
			ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "ui1", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", Ui1Value );
		}

		//ui2) 
		public void WriteUi2( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Ui2 )
			{
				return;
			}
			ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "ui2", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", Ui2Value );
		}
		//ui4) 
		public void WriteUi4( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Ui4 )
			{
				return;
			}
			ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "ui4", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", Ui4Value );
		}

		//ui8) 
		public void WriteUi8( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Ui8 )
			{
				return;
			}
			ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "ui8", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", Ui8Value );
		}
		
		//uint) 
		public void WriteUint( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Uint )
			{
				return;
			}
			ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "uint", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", UintValue );
		}
		//r4) 
		public void WriteR4( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.R4 )
			{
				return;
			}
			ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "r4", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", R4Value );
		}
		//r8) 
		public void WriteR8( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.R8 )
			{
				return;
			}
			ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "r8", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", R8Value );
		}
		//decimal) 
		public void WriteDecimal( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Decimal )
			{
				return;
			}
			// Writes the double held in DecimalValue under the element name decimal.
			ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "decimal", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", DecimalValue );
		}
		public void WriteDate( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			//date)
			if ( Kind != VariantKind.Date )
			{
				return;
			}
			// Writes the stored DateTime; how it is formatted depends on WriteSimpleElement.
			ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "date", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", DateValue );
		}
		//filetime) 
		public void WriteFiletime( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Filetime )
			{
				return;
			}
			ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "filetime", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", FiletimeValue );
		}
		public void WriteBool( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			//bool)
			if ( Kind != VariantKind.Bool )
			{
				return;
			}
			// Writes the bool held in BoolValue under the element name bool.
			ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "bool", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", BoolValue );
		}
		//blob) 
		public void WriteBlob( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Blob )
			{
				return;
			}
			// String kinds are checked for null: a null string writes nothing even when Kind
			// matches, while an empty string still produces an element.
			if ( BlobValue != null )
			{
				ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "blob", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", BlobValue );
			}
		}

		//oblob)
		public void WriteOblob( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Oblob )
			{
				return;
			}
			if ( OblobValue != null )
			{
				ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "oblob", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", OblobValue );
			}
		}

		//lpstr) 
		public void WriteLpstr( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Lpstr )
			{
				return;
			}
			if ( LpstrValue != null )
			{
				ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "lpstr", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", LpstrValue );
			}
		}
		//lpwstr) 
		public void WriteLpwstr( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Lpwstr )
			{
				return;
			}
			if ( LpwstrValue != null )
			{
				ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "lpwstr", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", LpwstrValue );
			}
		}

		//bstr)
		public void WriteBstr( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Bstr )
			{
				return;
			}
			if ( BstrValue != null )
			{
				ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "bstr", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", BstrValue );
			}
		}

		//cy)
		public void WriteCy( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Cy )
			{
				return;
			}
			if ( this.CurrencyValue != null )
			{
				// The currency text read in is written back unchanged.
				ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "cy", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", this.CurrencyValue );
			}
		}
		//error)
		public void WriteError( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Error )
			{
				return;
			}
			if ( ErrorValue != null )
			{
				ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "error", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ErrorValue );
			}
		}

		//stream)
		public void WriteStream( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Stream )
			{
				return;
			}
			if ( StreamValue != null )
			{
				ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "stream", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", StreamValue );
			}
		}

		//ostream)
		public void WriteOstream( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Ostream )
			{
				return;
			}
			if ( OstreamValue != null )
			{
				ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "ostream", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", OstreamValue );
			}
		}
		public void WriteStorage( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			//storage)
			if ( Kind != VariantKind.Storage )
			{
				return;
			}
			if ( StorageValue != null )
			{
				ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "storage", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", StorageValue );
			}
		}

		//ostorage)
		public void WriteOstorage( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Ostorage )
			{
				return;
			}
			if ( OstorageValue != null )
			{
				ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "ostorage", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", OstorageValue );
			}
		}
		//clsid)
		public void WriteClsid( TextWriter p_writer, WriteContext p_namespacesNeeded )
		{
			if ( Kind != VariantKind.Clsid )
			{
				return;
			}
			if ( ClsidValue != null )
			{
				// Like the other string kinds, the clsid is written only when the kind matches and
				// the text is not null.
				ValueBase.WriteSimpleElement( p_writer, p_namespacesNeeded, "clsid", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", ClsidValue );
			}
		}

		public VariantValue DeepCopy()
		{
			VariantValue res = new VariantValue();
			// Each container is copied through its own method, and null stays null. NestedVariant
			// recurses through DeepCopy, so a chain of nested variants is copied to its full
			// depth.
			res.NestedVariant = NestedVariant == null ? null : NestedVariant.DeepCopy();
			res.VectorValue = VectorValue == null ? null : VectorValue.CreateCopy();
			res.ArrayValue = ArrayValue == null ? null : ArrayValue.CreateCopy();
			res.EmptyValue = EmptyValue == null ? null : EmptyValue.CreateNew();
			res.NullValue = NullValue == null ? null : NullValue.CreateNew();
			res.VstreamValue = VstreamValue == null ? null : VstreamValue.Clone();
			res.CfValue = CfValue == null ? null : CfValue.CloneValue();
			// Strings are immutable, so sharing them between the original and the copy cannot let
			// a change to one show in the other.
			res.BlobValue = BlobValue;
			res.OblobValue = OblobValue;
			// Every scalar is copied whatever Kind is, so values left by earlier elements on read
			// carry over into the copy as well.
			res.I1Value = I1Value;
			res.I2Value = I2Value;
			res.I4Value = I4Value;
			res.I8Value = I8Value;
			res.IntValue = IntValue;
			res.Ui1Value = Ui1Value;
			res.Ui2Value = Ui2Value;
			res.Ui4Value = Ui4Value;
			res.Ui8Value = Ui8Value;
			res.UintValue = UintValue;
			res.R4Value = R4Value;
			res.R8Value = R8Value;
			res.DecimalValue = DecimalValue;
			res.LpstrValue = LpstrValue;
			res.LpwstrValue = LpwstrValue;
			res.BstrValue = BstrValue;
			res.DateValue = DateValue;
			res.FiletimeValue = FiletimeValue;
			res.BoolValue = BoolValue;
			res.CurrencyValue = this.CurrencyValue;
			res.ErrorValue = ErrorValue;
			res.StreamValue = StreamValue;
			res.OstreamValue = OstreamValue;
			res.StorageValue = StorageValue;
			res.OstorageValue = OstorageValue;
			res.ClsidValue = ClsidValue;
			// Copying Kind is what makes the copy write the same element as the original; without
			// it the copy would write whatever kind a new instance starts with.
			res.Kind = Kind;
			return res;
		}

		public override ValueBase Clone()
		{
			// Gives callers that hold only a ValueBase the same full copy that DeepCopy makes.
			return DeepCopy();
		}
	}
}
