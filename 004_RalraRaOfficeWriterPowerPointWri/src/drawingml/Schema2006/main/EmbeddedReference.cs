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

		/// <summary>
		/// r:embed is looked up in the relationships namespace. A plain "embed" attribute without
		/// that namespace is not picked up.
		/// </summary>
		public EmbeddedReference(System.Xml.XmlReader  A_0) : base (A_0)
		{
			String XmlAttribute;

			XmlAttribute = A_0.GetAttribute( "embed", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
			if (null != XmlAttribute)
			{
				if (XmlAttribute.Length > 0)
				{
					_embed = System.Convert.ToString(XmlAttribute, System.Globalization.CultureInfo.InvariantCulture);
					_embedSpecified = true;
				}
			}

			XmlAttribute = A_0.GetAttribute( "name", "");
			if (null != XmlAttribute)
			{
				if (XmlAttribute.Length > 0)
				{
					_name = System.Convert.ToString(XmlAttribute, System.Globalization.CultureInfo.InvariantCulture);
					_nameSpecified = true;
				}
			}

			// Skip already advances past a handled child, so Read is called only when the previous
			// node was not handled. This keeps the next sibling from being lost.
			bool handled = false;
			while(!A_0.EOF)
			{
				if(!handled)
				{
					A_0.Read();
				}
				handled = false;
				if(A_0.NodeType == System.Xml.XmlNodeType.Element)
				{
					handled = ProcessElement(A_0);
					if(handled)
					{
						A_0.Skip();
					}
				}
			}

		}
	#endregion Constructors

	#region Initialization

		/// <summary>
		/// Sets name to the empty string, which is the default WriteAttributes checks for when
		/// deciding whether to write name.
		/// </summary>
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


		public override void WriteElement(TextWriter A_0, String A_1, WriteContext A_2, bool A_3)
		{
			WriteElementCore(A_0, A_1, "http://schemas.openxmlformats.org/drawingml/2006/main", A_2, A_3);
		}

		void IElementWriter.WriteElement(TextWriter A_0, string A_1, WriteContext A_2, bool A_3)
		{
			((ElementBase)this).WriteElement(A_0, A_1, A_2, A_3);
		}

		public override void WriteElement(TextWriter A_0, String A_1, WriteContext A_2)
		{
			WriteElementCore(A_0, A_1, "http://schemas.openxmlformats.org/drawingml/2006/main", A_2);
		}

		void IElementWriter.WriteElement(TextWriter A_0, String A_1, WriteContext A_2)
		{
			((ElementBase)this).WriteElement(A_0, A_1, A_2);
		}

		public override void WriteAttributes(TextWriter  A_0)
		{

			// r:embed is always written, even when it was never read. The "r" prefix must be
			// declared on an enclosing element for the output to be well-formed.
			A_0.Write(" r:embed=\"");
					WriteValue(A_0, _embed);
				A_0.Write("\"");
			if ( this._name != System.Convert.ToString("", System.Globalization.CultureInfo.InvariantCulture) || this._nameSpecified )
			{
				A_0.Write(" name=\"");
				WriteValue(A_0, _name);
					A_0.Write("\"");
			}
		}

		void IElementWriter.WriteAttributes(TextWriter A_0)
		{
			((ElementBase)this).WriteAttributes(A_0);
		}

	#endregion Write Methods

		public override void WriteChildren(TextWriter A_0, WriteContext A_1)
		{
		}

		void IElementWriter.WriteChildren(TextWriter A_0, WriteContext A_1)
		{
			((ElementBase)this).WriteChildren(A_0, A_1);
		}

	#region Clone Methods

		/// <summary>
		/// Copies both attributes along with their Specified flags, so the copy writes the same
		/// attributes as the source.
		/// </summary>
		public EmbeddedReference CreateCopy()
		{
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
