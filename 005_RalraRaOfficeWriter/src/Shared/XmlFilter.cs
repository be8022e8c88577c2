/*
 * Copies an XML document from an XmlReader to an XmlWriter, one node at a time, in Process. Only
 * elements, end elements, text, the XML declaration and significant whitespace are forwarded;
 * comments, processing instructions, CDATA and other node types are dropped. Each protected Write
 * step has a parameterless form that targets xmlWriter and a form that takes an XmlWriter, which
 * subclasses can override or point at another writer. When disableWrite is set, element and text
 * output is suppressed, but stack and uniqueElementCount are still updated, so depth tracking
 * stays correct.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace RalraRa.OfficeWriter.Shared
{
	/// <summary> Copies an XML stream node by node; subclasses may alter what is written</summary>
	internal class XmlFilter
	{
		protected readonly XmlReader xmlReader;
		protected readonly XmlWriter xmlWriter;
		/// <summary>
		/// Stays null when the two-argument protected constructor is used, so OutputStream then
		/// returns null.
		/// </summary>
		private readonly Stream outputStream;
		protected bool wroteStartDocument;
		protected bool disableWrite;
		protected int uniqueElementCount;
		/// <summary>
		/// Holds the local names of the currently open input elements. The innermost element is on
		/// top.
		/// </summary>
		protected readonly Stack<string> stack = new Stack<string>();

		public XmlFilter(Stream inputStream, Stream outputStream)
		{
			// Rewinds the input so that parsing starts at byte 0 even if the stream was already
			// read. The stream must therefore support seeking.
			inputStream.Seek(0L, SeekOrigin.Begin);
			xmlReader = XmlReader.Create(inputStream);
			this.outputStream = outputStream;
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Encoding = Encoding.UTF8;
			xmlWriter = XmlWriter.Create(this.outputStream, settings);
		}

		protected XmlFilter(XmlReader xmlReader, XmlWriter xmlWriter)
		{
			this.xmlReader = xmlReader;
			this.xmlWriter = xmlWriter;
		}

		protected XmlFilter(XmlReader xmlReader, XmlWriter xmlWriter, Stream outputStream)
		{
			this.xmlReader = xmlReader;
			this.xmlWriter = xmlWriter;
			this.outputStream = outputStream;
		}

		public virtual Stream OutputStream
		{
			get { return outputStream; }
		}

		public virtual void Process()
		{
			while (xmlReader.Read())
			{
				switch (xmlReader.NodeType)
				{
					case XmlNodeType.Element:
						// Counts every start element, including empty ones such as <a/>.
						uniqueElementCount++;
						stack.Push(xmlReader.LocalName);
						WriteStartElement();
						// An empty element such as <a/> produces no EndElement node, so it is
						// closed and popped here to keep the writer and the stack balanced.
						if (xmlReader.IsEmptyElement)
						{
							WriteEndElement();
							stack.Pop();
						}
						break;
					case XmlNodeType.EndElement:
						WriteEndElement();
						stack.Pop();
						break;
					case XmlNodeType.Text:
						WriteText();
						break;
					// The output document is started only when the input has an XML declaration.
					// WriteEndDocument checks wroteStartDocument, so that the two calls stay
					// paired.
					case XmlNodeType.XmlDeclaration:
						WriteStartDocument();
						break;
					case XmlNodeType.SignificantWhitespace:
						WriteSignificantWhitespace();
						break;
				}
			}
			WriteEndDocument();
			// Flushes the writer so that everything buffered reaches outputStream before Process
			// returns.
			xmlWriter.Flush();
		}

		protected void WriteSignificantWhitespace()
		{
			WriteSignificantWhitespace(xmlWriter);
		}

		protected void WriteEndElement()
		{
			WriteEndElement(xmlWriter);
		}

		protected void WriteStartElement()
		{
			WriteStartElement(xmlWriter);
		}

		protected void WriteAttributeString()
		{
			WriteAttributeString(xmlWriter);
		}

		protected void WriteText()
		{
			WriteText(xmlWriter);
		}

		protected void WriteStartDocument()
		{
			WriteStartDocument(xmlWriter);
		}

		protected void WriteEndDocument()
		{
			WriteEndDocument(xmlWriter);
		}

		protected void WriteSignificantWhitespace(XmlWriter writer)
		{
			// Not gated by disableWrite, so significant whitespace is written even while other
			// output is suppressed.
			writer.WriteString(xmlReader.Value);
		}

		protected virtual void WriteAttributeString(XmlWriter writer)
		{
			// Passes the local name and namespace URI but no prefix, so the writer chooses the
			// prefix for the namespace.
			writer.WriteAttributeString(xmlReader.LocalName, xmlReader.NamespaceURI, xmlReader.Value);
		}

		protected virtual void WriteStartElement(XmlWriter writer)
		{
			if (disableWrite)
			{
				// Returns before the attributes are visited, so the reader stays on the element
				// and IsEmptyElement in Process still reads the element.
				return;
			}
			writer.WriteStartElement(xmlReader.Prefix, xmlReader.LocalName, xmlReader.NamespaceURI);
			while (xmlReader.MoveToNextAttribute())
			{
				WriteAttributeString(writer);
			}
			// Moves the reader back from the last attribute to the element. Process relies on this
			// when it reads IsEmptyElement right after this call.
			xmlReader.MoveToElement();
		}

		protected virtual void WriteEndElement(XmlWriter writer)
		{
			if (disableWrite)
			{
				return;
			}
			writer.WriteEndElement();
		}

		protected virtual void WriteText(XmlWriter writer)
		{
			if (disableWrite)
			{
				return;
			}
			writer.WriteString(xmlReader.Value);
		}

		protected virtual void WriteStartDocument(XmlWriter writer)
		{
			writer.WriteStartDocument();
			// Records that a start document was written, so that WriteEndDocument will close it.
			wroteStartDocument = true;
		}

		protected virtual void WriteEndDocument(XmlWriter writer)
		{
			if (wroteStartDocument)
			{
				// WriteEndDocument also closes any elements that are still open on the writer.
				writer.WriteEndDocument();
			}
		}
	}
}
