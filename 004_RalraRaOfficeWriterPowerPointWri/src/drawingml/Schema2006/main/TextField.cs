using System;
using System.IO;
using System.Xml;
using System.Globalization;
using System.Web;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal	partial	class	TextField	:	ElementBase	,	IDeepCopy	,	IElementWriter
	{
		#region constructors
		///<summary><para>Default constructor.</para></summary>
		public	TextField()
		:	base()
		{
		}

		///<summary><para>Custom constructor to initialize the class based on the contents of an XmlReader.  
		///Unexpected XmlReader contents will not throw runtime exceptions</para></summary>
		public TextField(XmlReader reader) : base(reader)
		{
			string value = reader.GetAttribute("id","");
			if (value != null)
			{
				if (value.Length > 0)
				{
					// The id attribute is taken only when non-empty. The empty case keeps
					// fieldIdSpecified false.
					fieldId = System.Convert.ToString(value,CultureInfo.InvariantCulture);
					fieldIdSpecified = true;
				}
			}
			value = reader.GetAttribute("type","");
			if (value != null)
			{
				if (value.Length > 0)
				{
					fieldType = System.Convert.ToString(value,CultureInfo.InvariantCulture);
					fieldTypeSpecified = true;
				}
			}
			// Set after Skip or ReadInnerXml, both of which already move to the next node, so the
			// following Read must not run again.
			bool consumed = false;
			while (!reader.EOF)
			{
				if (!consumed)
				{
					reader.Read();
				}
				consumed = false;
				if (reader.NodeType == XmlNodeType.Element)
				{
					consumed = ProcessElement(reader);
					if (consumed)
					{
						reader.Skip();
					}
					else if (reader.LocalName == "pPr")
					{
						// Each property block is parsed from its own subtree reader. The extra
						// Read puts that reader on the start element before the constructor sees
						// it.
						XmlReader	subtree = reader.ReadSubtree();
						subtree.Read();
						paragraphProperties	=	new ParagraphProperties(subtree);
					}
					else if (reader.LocalName == "rPr")
					{
						XmlReader	subtree = reader.ReadSubtree();
						subtree.Read();
						runProperties	=	new TextCharacterProperties(subtree);
					}
					else if (reader.LocalName == "t")
					{
						// ReadInnerXml returns markup, so entities such as &amp; are HTML-decoded
						// to plain text here. WriteSimpleElement is then expected to re-escape the
						// text on output.
						text = System.Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()),CultureInfo.InvariantCulture);
						consumed = true;
					}
				}
			}
		}
		#endregion


		/// <summary>
		/// Only the type flag is cleared. The id flag and the child parts are left as they are.
		/// </summary>
		protected	override	void	ResetState()	
		{
			fieldTypeSpecified	=	false;
		}


		protected	override	void	InitializeState()	
		{
		}


		protected	override	void	ClearState()	
		{
		}


		///<summary><para>Complex type accessor.  If the element was missing or not set, a null value will be returned.  
		///Never is a default instance created.</para></summary>
		public TextCharacterProperties RunProperties
		{
			get
			{
				return	runProperties;
			}
			set
			{
				runProperties	=	value;
			}
		}
		public 		override	void	WriteElement(TextWriter	writer,	string	name,	WriteContext	context, bool declareNamespaces) 
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}


		public 		override	void	WriteElement(TextWriter	writer,	string	name,	WriteContext	context) 
		{			
			WriteElementCore(writer,name,"http://schemas.openxmlformats.org/drawingml/2006/main",context);
		}
		void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context) 

		{
			this.WriteElement(writer,name,context);
		}


		public 		override	void	WriteAttributes(TextWriter	writer)	
		{
			// The id attribute is always written, even when fieldIdSpecified is false. The type
			// attribute appears only when it was set.
			writer.Write(" id=\"");
			ElementBase.WriteValue(writer,fieldId);
			writer.Write("\"");
			if (fieldTypeSpecified)
			{
				writer.Write(" type=\"");
				ElementBase.WriteValue(writer,fieldType);
				writer.Write("\"");
			}
		}
		void IElementWriter.WriteAttributes( TextWriter writer)
		   
		{
			this.WriteAttributes(writer);
		}


		public		override	void	WriteChildren(TextWriter	writer,WriteContext	context)	
		{
			// The output order is rPr, then pPr, then t. This differs from the order the children
			// are accepted in when read.
			this.WriteRunProperties(writer,context);
			this.WriteParagraphProperties(writer,context);
			this.WriteText(writer,context);
		}
		void IElementWriter.WriteChildren(TextWriter writer,WriteContext context){
			this.WriteChildren(writer, context);
		}
		public void WriteRunProperties(TextWriter writer, WriteContext context)
		{
			// A newline is written even when the part is null, so an empty field still produces
			// line breaks.
			writer.Write("\n");
			if (runProperties == null)
			{
				return;
			}
			runProperties.Write(writer, "rPr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		public void WriteParagraphProperties(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (paragraphProperties == null)
			{
				return;
			}
			paragraphProperties.Write(writer, "pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}


		public void WriteText(TextWriter writer, WriteContext context)
		{
			// A null text writes no t element at all. An empty string still writes one.
			if (text == null)
			{
				return;
			}
			ElementBase.WriteSimpleElement(
			writer, 
			context, 
			"t", 
			"http://schemas.openxmlformats.org/drawingml/2006/main", 
			text
			);
		}

		///<summary><para>Returns a copy of the current object.  If a failure occurs, an exception will be thrown.</para></summary>
		public	TextField	DuplicateRun()
		{
			TextField	copy	=	new TextField();
			copy.fieldId	=	fieldId;
			copy.fieldIdSpecified	=	fieldIdSpecified;
			// fieldType is copied only when specified, so an unspecified type leaves the copy's
			// value at its default.
			if (fieldTypeSpecified)
			{
				copy.fieldTypeSpecified	=	true;
				copy.fieldType	=	fieldType;
			}
			// The child properties are deep copied so that later edits to the copy do not reach
			// the original.
			copy.runProperties	=	(runProperties==null?null:runProperties.CopyProperties());
			copy.paragraphProperties	=	(paragraphProperties==null?null:paragraphProperties.CopyProperties());
			copy.text	=	text;
			return	copy;
		}
		IDeepCopy	IDeepCopy.Clone()
		{
			return	DuplicateRun();
		}

		///<summary><para>Returns a copy of the current object.  If a failure occurs, an exception will be thrown.</para></summary>
		public	override	ElementBase	CloneElement()
		{
			return	DuplicateRun();
		}


	}
}
