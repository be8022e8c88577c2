/*
 * Reads and writes the simple value elements of the docPropsVTypes namespace: formatted string,
 * binary, signed byte, string, text, date-time and double. Each reader constructor takes the
 * element's inner markup, HTML-decodes it and converts it with the invariant culture into _Text.
 * It then drains the rest of the reader, passing each element node it meets to ProcessElement. The
 * WriteElement overloads hand the fixed namespace URI to WriteElementCore, while WriteAttributes
 * and WriteChildren emit the attribute and the stored value. The state hooks are empty, so all
 * state lives in the fields set by the reader constructor or by CloneValue.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using System.Web;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	internal partial class FormattedStringValue : ElementBase 
	{
        #region Code for simpleType
		/// <summary>
		/// Leaves format, _formatset and _Text at their defaults; CloneValue builds its copy with
		/// this constructor and then fills the fields.
		/// </summary>
		public FormattedStringValue () {}
        public FormattedStringValue ( XmlReader reader ) : base (reader) {
            // An empty namespace URI matches only an unqualified format attribute, and a missing
            // attribute gives null, which leaves format unset.
            string val = reader.GetAttribute("format", "");
            if ( val != null )
            {
                // An empty attribute, format="", is treated like a missing one: format keeps its
                // default and _formatset stays false.
                if ( val.Length > 0 )
                {
                    // Convert.ToString on a string returns the same text, so the culture argument
                    // changes nothing here.
                    format = Convert.ToString(val, CultureInfo.InvariantCulture );
                    _formatset = true;
                }
            }
            // ReadInnerXml returns the raw markup between the tags, with entities such as &amp;
            // still escaped. HtmlDecode turns them back into characters, so "a &amp; b" is stored
            // as "a & b".
            _Text = Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
            // ReadInnerXml has already moved the reader past this element's end tag, so this loop
            // walks whatever remains of the stream until EOF.
            bool skipped = false;
            while ( !reader.EOF )
            {
                // After Skip the reader already sits on the next node, so calling Read again would
                // pass over that node unseen. For nodes <a/><b/>, if ProcessElement accepts a,
                // Skip lands on b, and the next pass checks b without reading.
                if ( !skipped )
                    reader.Read();
                skipped = false;
                // Only element nodes reach ProcessElement; text, whitespace and end tags are
                // simply stepped over by Read. When ProcessElement returns false the element is
                // not skipped, so the following Read descends into its children.
                if ( reader.NodeType == XmlNodeType.Element && ProcessElement(reader) )
                {
                    reader.Skip();
                    skipped = true;
                }
            }
        }

		/// <summary>
		/// These overrides do nothing, so resetting or clearing leaves format, _formatset and _Text
		/// as they are.
		/// </summary>
		protected override void ResetState() {}
		protected override void InitializeState() {}
		protected override void ClearState() {}

        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
        {
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context, declareNamespaces);
        }
        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);}

        /// <summary>
        /// The leading space lets the attribute follow the element name directly.
        /// </summary>
        public override void WriteAttributes(TextWriter writer)
		{
            writer.Write(" format=\"");
            WriteValue(writer, format);
            writer.Write("\"");
		}
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
            // The text decoded on read is handed back to WriteValue as the element content.
            WriteValue(writer, _Text);
		}

		/// <summary>
		/// _formatset is copied along with format, so the clone keeps the same set or unset state
		/// as the original.
		/// </summary>
		public FormattedStringValue CloneValue() 
		{
			FormattedStringValue cs = new FormattedStringValue ();
            cs.format = format;
            cs._formatset = _formatset;
            cs._Text = _Text;
			return cs;
		}
        /// <summary>
        /// Returns CloneValue as the base type, so code holding an ElementBase can copy the element
        /// without knowing its class.
        /// </summary>
        public override ElementBase CloneElement() { return CloneValue(); } 

		#endregion

	}

	internal partial class BinaryValue : ElementBase 
	{
        #region Code for simpleType
		public BinaryValue () {}
        /// <summary>
        /// Reads the same way as FormattedStringValue but looks for no attribute, so any attributes
        /// on the element are ignored.
        /// </summary>
        public BinaryValue ( XmlReader reader ) : base (reader) {
            // The base64 payload is kept as its decoded text, as the blob values of a variant are.
            _Text = Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
            bool skipped = false;
            while ( !reader.EOF )
            {
                if ( !skipped )
                    reader.Read();
                skipped = false;
                if ( reader.NodeType == XmlNodeType.Element && ProcessElement(reader) )
                {
                    reader.Skip();
                    skipped = true;
                }
            }
        }

		protected override void ResetState() {}
		protected override void InitializeState() {}
		protected override void ClearState() {}

        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
        {
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context, declareNamespaces);
        }
        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);}

        /// <summary>
        /// Writes no attributes; the element carries only its text content.
        /// </summary>
        public override void WriteAttributes(TextWriter writer)
		{}
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
            WriteValue(writer, _Text);
		}

		public BinaryValue CloneValue() 
		{
			BinaryValue cs = new BinaryValue ();
            cs._Text = _Text;
			return cs;
		}
        public override ElementBase CloneElement() { return CloneValue(); } 

		#endregion

	}

	internal partial class SignedByteValue : ElementBase 
	{
        #region Code for simpleType
		public SignedByteValue () {}
        public SignedByteValue ( XmlReader reader ) : base (reader) {
			// Parses with NumberStyles.Integer under the invariant culture: surrounding whitespace
			// and a leading sign are accepted. Text such as "200" falls outside -128 to 127 and
			// throws OverflowException, and "abc" throws FormatException. Either exception leaves
			// the constructor before the drain loop runs.
			_Text = Convert.ToSByte(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
            bool skipped = false;
            while ( !reader.EOF )
            {
                if ( !skipped )
                    reader.Read();
                skipped = false;
                if ( reader.NodeType == XmlNodeType.Element && ProcessElement(reader) )
                {
                    reader.Skip();
                    skipped = true;
                }
            }
        }

		protected override void ResetState() {}
		protected override void InitializeState() {}
		protected override void ClearState() {}

        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
        {
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context, declareNamespaces);
        }
        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);}

        public override void WriteAttributes(TextWriter writer)
		{
        }
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			WriteValue(writer, _Text);
		}

		public SignedByteValue CloneValue() 
		{
			SignedByteValue cs = new SignedByteValue ();
			cs._Text = _Text;
			return cs;
		}
        public override ElementBase CloneElement() { return CloneValue(); } 

		#endregion

	}

	internal partial class StringValue : ElementBase 
	{
        #region Code for simpleType
		public StringValue () {}
        /// <summary>
        /// Same as FormattedStringValue without the format attribute: the decoded inner text is
        /// stored unchanged.
        /// </summary>
        public StringValue ( XmlReader reader ) : base (reader) {
            _Text = Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
            bool skipped = false;
            while ( !reader.EOF )
            {
                if ( !skipped )
                    reader.Read();
                skipped = false;
                if ( reader.NodeType == XmlNodeType.Element && ProcessElement(reader) )
                {
                    reader.Skip();
                    skipped = true;
                }
            }
        }

		protected override void ResetState() {}
		protected override void InitializeState() {}
		protected override void ClearState() {}

        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
        {
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context, declareNamespaces);
        }
        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);}

        public override void WriteAttributes(TextWriter writer)
		{
		}
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
            WriteValue(writer, _Text);
		}

		public StringValue CloneValue() 
		{
			StringValue cs = new StringValue ();
            cs._Text = _Text;
			return cs;
		}
        public override ElementBase CloneElement() { return CloneValue(); } 

		#endregion

	}

	internal partial class TextValue2 : ElementBase 
	{
        #region Code for simpleType
		public TextValue2 () {}
        public TextValue2 ( XmlReader reader ) : base (reader) {
			// Stores the decoded inner text unchanged, exactly as StringValue does.
			_Text = Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
            bool skipped = false;
            while ( !reader.EOF )
            {
                if ( !skipped )
                    reader.Read();
                skipped = false;
                if ( reader.NodeType == XmlNodeType.Element && ProcessElement(reader) )
                {
                    reader.Skip();
                    skipped = true;
                }
            }
        }

		protected override void ResetState() {}
		protected override void InitializeState() {}
		protected override void ClearState() {}

        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
        {
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context, declareNamespaces);
        }
        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);}

        public override void WriteAttributes(TextWriter writer)
		{
		}
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
            WriteValue(writer, _Text);
		}

		public TextValue2 CloneValue() 
		{
			TextValue2 cs = new TextValue2 ();
            cs._Text = _Text;
			return cs;
		}
        public override ElementBase CloneElement() { return CloneValue(); } 

		#endregion

	}

	internal partial class DateTimeValue : ElementBase 
	{
        #region Code for simpleType
		public DateTimeValue () {}
        public DateTimeValue ( XmlReader reader ) : base (reader) {
			// Parses with the invariant culture, so ISO 8601 text is accepted. Text with a UTC
			// designator is converted to local time by this parse. Empty or unparseable text
			// throws FormatException out of the constructor.
			_Text = Convert.ToDateTime(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
            bool skipped = false;
            while ( !reader.EOF )
            {
                if ( !skipped )
                    reader.Read();
                skipped = false;
                if ( reader.NodeType == XmlNodeType.Element && ProcessElement(reader) )
                {
                    reader.Skip();
                    skipped = true;
                }
            }
        }

		protected override void ResetState() {}
		protected override void InitializeState() {}
		protected override void ClearState() {}

        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
        {
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context, declareNamespaces);
        }
        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);}

        public override void WriteAttributes(TextWriter writer)
		{
		}
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
            WriteValue(writer, _Text);
		}

		/// <summary>
		/// Copies the parsed value itself, not the source text, so the clone writes whatever
		/// WriteValue produces for that value.
		/// </summary>
		public DateTimeValue CloneValue() 
		{
			DateTimeValue cs = new DateTimeValue ();
            cs._Text = _Text;
			return cs;
		}
        public override ElementBase CloneElement() { return CloneValue(); } 

		#endregion

	}

	internal partial class DoubleValue : ElementBase 
	{
        #region Code for simpleType
		public DoubleValue () {}
        public DoubleValue ( XmlReader reader ) : base (reader) {
            // The invariant culture fixes "." as the decimal separator and "," as a group
            // separator whatever the machine culture is, so "1.5" reads as 1.5 and "1,5" reads as
            // 15. Empty text throws FormatException.
            _Text = Convert.ToDouble(HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
            bool skipped = false;
            while ( !reader.EOF )
            {
                if ( !skipped )
                    reader.Read();
                skipped = false;
                if ( reader.NodeType == XmlNodeType.Element && ProcessElement(reader) )
                {
                    reader.Skip();
                    skipped = true;
                }
            }
        }

		protected override void ResetState() {}
		protected override void InitializeState() {}
		protected override void ClearState() {}

        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
        {
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context, declareNamespaces);
        }
        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);}

        public override void WriteAttributes(TextWriter writer)
		{}
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			// Passes the parsed double, not the original text, so the written form is whatever
			// WriteValue makes of the number.
			WriteValue(writer, _Text);
		}

		public DoubleValue CloneValue() 
		{
			// The clone starts from the parameterless constructor and receives only _Text, which
			// is the only field this class reads or writes.
			DoubleValue cs = new DoubleValue ();
			cs._Text = _Text;
			return cs;
		}
        public override ElementBase CloneElement() { return CloneValue(); } 

		#endregion

	}

}
