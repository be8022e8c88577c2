/*
 * Reads a DrawingML element that carries an embed relationship id and an optional name from an
 * XmlReader. It keeps each value together with a flag that records whether the source supplied it,
 * and writes both back as attributes in the DrawingML main namespace. The reader constructor reads
 * the attributes first, then walks the remaining nodes and hands each element to ProcessElement.
 * Output goes through WriteElementCore using the attribute and child hooks, and CreateCopy backs
 * both clone methods.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;
using System.Resources;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main{
	internal partial class EmbeddedReference : ElementBase, IEmbeddedReference, IElementWriter{

	#region Constructors

		public EmbeddedReference()
		{
		}

		public EmbeddedReference(System.Xml.XmlReader  reader) : base (reader)
		{
			String XmlAttribute;

			// The embed attribute is looked up by the relationships namespace URI. An absent
			// attribute returns null and an empty one is ignored, so in both cases _embedSpecified
			// stays false.
			XmlAttribute = reader.GetAttribute( "embed", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
			if (null != XmlAttribute)
			{
				if (XmlAttribute.Length > 0)
				{
					_embed = System.Convert.ToString(XmlAttribute, System.Globalization.CultureInfo.InvariantCulture);
					_embedSpecified = true;
				}
			}

			XmlAttribute = reader.GetAttribute( "name", "");
			if (null != XmlAttribute)
			{
				if (XmlAttribute.Length > 0)
				{
					_name = System.Convert.ToString(XmlAttribute, System.Globalization.CultureInfo.InvariantCulture);
					_nameSpecified = true;
				}
			}

			bool handled = false;
			// When ProcessElement handles an element, Skip has already moved the reader past that
			// element's subtree onto the next node. The handled flag stops the following Read from
			// stepping over that node.
			while(!reader.EOF)
			{
				if(!handled)
				{
					reader.Read();
				}
				handled = false;
				if(reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					handled = ProcessElement(reader);
					if(handled)
					{
						reader.Skip();
					}
				}
			}

		}
	#endregion Constructors

	#region Initialization

		protected override void ResetState()
		{
			_name = System.Convert.ToString("", System.Globalization.CultureInfo.InvariantCulture);
		}

		protected override void InitializeState()
		{
		}

	#endregion Initialization

	#region Write Methods

		protected override void ClearState()
		{
		}


		public override void WriteElement(TextWriter writer, String name, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		/// <summary>
		/// Casting to ElementBase still dispatches virtually, so the interface call reaches the
		/// public override above.
		/// </summary>
		void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			((ElementBase)this).WriteElement(writer, name, context, declareNamespaces);
		}

		public override void WriteElement(TextWriter writer, String name, WriteContext context)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		void IElementWriter.WriteElement(TextWriter writer, String name, WriteContext context)
		{
			((ElementBase)this).WriteElement(writer, name, context);
		}

		public override void WriteAttributes(TextWriter  writer)
		{

			// r:embed is always written, even when no value was read, and it uses a fixed r:
			// prefix rather than the namespace URI.
			writer.Write(" r:embed=\"");
					WriteValue(writer, _embed);
				writer.Write("\"");
			// name is left out only when it equals the empty string and was not read from the
			// source. A name reset to "" by ResetState therefore writes nothing.
			if ( this._name != System.Convert.ToString("", System.Globalization.CultureInfo.InvariantCulture) || this._nameSpecified )
			{
				writer.Write(" name=\"");
				WriteValue(writer, _name);
					writer.Write("\"");
			}
		}

		void IElementWriter.WriteAttributes(TextWriter writer)
		{
			((ElementBase)this).WriteAttributes(writer);
		}

	#endregion Write Methods

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
		}

		void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
		{
			((ElementBase)this).WriteChildren(writer, context);
		}

	#region Clone Methods

		public EmbeddedReference CreateCopy()
		{
			// Only the two attribute values and their flags are carried into the fresh instance.
			EmbeddedReference child = new EmbeddedReference();

			child._embed = _embed;
			child._embedSpecified = _embedSpecified;
			child._name = _name;
			child._nameSpecified = _nameSpecified;
			return child;
		}

		public IEmbeddedReference Copy()
		{
			return CreateCopy();
		}
		public override ElementBase CloneElement()
		{
			return CreateCopy();
		}
	#endregion Clone Methods
	}
}
