using System;
using System.IO;
using System.Xml;
using System.Globalization;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal	partial	class	BulletCharElement	:	ElementBase	,	IAutoNumberBullet	,	IElementWriter
	{
		#region constructors
		///<summary><para>Default constructor.</para></summary>
		public BulletCharElement()
		{
		}

		///<summary><para>Custom constructor to initialize the class based on the contents of an XmlReader.  
		///Unexpected XmlReader contents will not throw runtime exceptions</para></summary>
		public BulletCharElement(XmlReader reader) : base(reader)
		{
			// An absent attribute gives null and an empty one is ignored, so bulletCharSpecified
			// stays false unless a non-empty value was read.
			string value = reader.GetAttribute("char","");
			if (value != null)
			{
				if (value.Length > 0)
				{
					bulletChar = System.Convert.ToString(value,CultureInfo.InvariantCulture);
					bulletCharSpecified = true;
				}
			}
			// Reader.Skip already leaves the reader on the next node, so the following Read is
			// suppressed once to avoid passing over a sibling.
			bool skipped = false;
			// Every node up to EOF is consumed. No child element is stored, so the bullet keeps
			// only its char attribute.
			while (!reader.EOF)
			{
				if (!skipped)
				{
					reader.Read();
				}
				skipped = false;
				if (reader.NodeType == XmlNodeType.Element)
				{
					skipped = ProcessElement(reader);
					if (skipped)
					{
						reader.Skip();
					}
				}
			}
		}
		#endregion


		/// <summary>
		/// The state hooks have nothing to reset because the element's only state is the char
		/// attribute.
		/// </summary>
		protected	override	void	ResetState()	
		{
		}


		protected	override	void	InitializeState()	
		{
		}


		protected	override	void	ClearState()	
		{
		}


		public 		override	void	WriteElement(TextWriter	writer,	string	name,	WriteContext	context, bool declareNamespaces) 
		{
			// Elements are always written in the DrawingML main namespace, whatever namespace they
			// were read from.
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
  	   ///<summary><para>Add an xml representation of the object to the current document stream.  When complete, the reader may be placed
		///at the next new element.  If this procedure fails, an exception will be thrown.</para></summary>
		///<param name = "writer">The TextWriter to which the data should be written</param>
		///<param name = "name">The element name to be used during serialization.</param>
		///<param name = "context">The meta information needed to guide the serialization.</param>
		///<param name = "alwaysWrite">A flag indicating whether or not the XmlTag should always be written, regardless of whether or not there are any attributes or interior elements</param>
		void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context, bool alwaysWrite ) 

		{
					this.WriteElement(writer,name,context,alwaysWrite);
		}


		public 		override	void	WriteElement(TextWriter	writer,	string	name,	WriteContext	context) 
		{			
			WriteElementCore(writer,name,"http://schemas.openxmlformats.org/drawingml/2006/main",context);
		}
  	   ///<summary><para>Add an xml representation of the object to the current document stream.  When complete, the reader may be placed
		///at the next new element.  If this procedure fails, an exception will be thrown.</para></summary>
		///<param name = "writer">The TextWriter to which the data should be written</param>
		///<param name = "name">The element name to be used during serialization.</param>
		///<param name = "context">The meta information needed to guide the serialization.</param>
		void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context) 

		{
			this.WriteElement(writer,name,context);
		}


		public 		override	void	WriteAttributes(TextWriter	writer)	
		{
			// The char attribute is written even when bulletCharSpecified is false, in which case
			// bulletChar holds whatever it had before.
			writer.Write(" char=\"");
			ElementBase.WriteValue(writer,bulletChar);
			writer.Write("\"");
		}
		void IElementWriter.WriteAttributes( TextWriter writer)
		   
		{
			this.WriteAttributes(writer);
		}


		public		override	void	WriteChildren(TextWriter	writer,WriteContext	context)	
		{
		}
		void IElementWriter.WriteChildren(TextWriter writer,WriteContext context){
			this.WriteChildren(writer, context);
		}

		///<summary><para>Returns a copy of the current object.  If a failure occurs, an exception will be thrown.</para></summary>
		public	BulletCharElement	DuplicateChar()
		{
			// A string is immutable, so copying the reference and the flag makes the duplicate
			// independent.
			BulletCharElement	copy = new BulletCharElement();
			copy.bulletChar = bulletChar;
			copy.bulletCharSpecified = bulletCharSpecified;
			return	copy;
		}
		IAutoNumberBullet	IAutoNumberBullet.Clone2()
		{
			return	DuplicateChar();
		}

		///<summary><para>Returns a copy of the current object.  If a failure occurs, an exception will be thrown.</para></summary>
		public	override	ElementBase	CloneElement()
		{
			return	DuplicateChar();
		}


	}
}
