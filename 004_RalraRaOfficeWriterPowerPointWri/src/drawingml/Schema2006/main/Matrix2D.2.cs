/*
 * Parses the six attributes sx, sy, kx, ky, tx and ty of a DrawingML 2D transform element from an
 * XmlReader, records which ones the source supplied, and writes them back in the DrawingML main
 * namespace. sx, sy, tx and ty stay strings, while kx and ky are parsed to int. The defaults set
 * in ResetState also serve as the omission test in WriteAttributes. An attribute is written only
 * when it differs from its default or was read from the source. CreateCopy copies the values and
 * flags for both clone methods.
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
	internal partial class Matrix2D : ElementBase, ICopyable, IElementWriter{

	#region Constructors

		public Matrix2D()
		{
		}

		public Matrix2D(System.Xml.XmlReader  A_0) : base (A_0)
		{
			String XmlAttribute;

			// Every attribute follows the same rule: a missing attribute (null) or an empty one
			// leaves the field and its Specified flag unchanged.
			XmlAttribute = A_0.GetAttribute( "sx", "");
			if (null != XmlAttribute)
			{
				if (XmlAttribute.Length > 0)
				{
					_sx = System.Convert.ToString(XmlAttribute, System.Globalization.CultureInfo.InvariantCulture);
					_sxSpecified = true;
				}
			}

			XmlAttribute = A_0.GetAttribute( "sy", "");
			if (null != XmlAttribute)
			{
				if (XmlAttribute.Length > 0)
				{
					_sy = System.Convert.ToString(XmlAttribute, System.Globalization.CultureInfo.InvariantCulture);
					_sySpecified = true;
				}
			}

			XmlAttribute = A_0.GetAttribute( "kx", "");
			if (null != XmlAttribute)
			{
				if (XmlAttribute.Length > 0)
				{
					// Convert.ToInt32 with the invariant culture throws FormatException for text
					// such as "1.5" and OverflowException for values beyond the int range, and
					// either exception aborts construction.
					_kx = System.Convert.ToInt32(XmlAttribute, System.Globalization.CultureInfo.InvariantCulture);
					_kxSpecified = true;
				}
			}

			XmlAttribute = A_0.GetAttribute( "ky", "");
			if (null != XmlAttribute)
			{
				if (XmlAttribute.Length > 0)
				{
					_ky = System.Convert.ToInt32(XmlAttribute, System.Globalization.CultureInfo.InvariantCulture);
					_kySpecified = true;
				}
			}

			XmlAttribute = A_0.GetAttribute( "tx", "");
			if (null != XmlAttribute)
			{
				if (XmlAttribute.Length > 0)
				{
					_tx = System.Convert.ToString(XmlAttribute, System.Globalization.CultureInfo.InvariantCulture);
					_txSpecified = true;
				}
			}

			XmlAttribute = A_0.GetAttribute( "ty", "");
			if (null != XmlAttribute)
			{
				if (XmlAttribute.Length > 0)
				{
					_ty = System.Convert.ToString(XmlAttribute, System.Globalization.CultureInfo.InvariantCulture);
					_tySpecified = true;
				}
			}

			bool handled = false;
			// Skip already leaves the reader on the node after a handled element, so Read is
			// suppressed on the next pass to avoid stepping over that node.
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

		protected override void ResetState()
		{
			// These defaults must stay in step with the literals that WriteAttributes compares
			// against when deciding whether to omit an attribute.
			_sx = System.Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture);
			_sy = System.Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture);
			_kx = System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture);
			_ky = System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture);
			_tx = System.Convert.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
			_ty = System.Convert.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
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

		public override void WriteElement(TextWriter A_0, String A_1, WriteContext A_2)
		{
			WriteElementCore(A_0, A_1, "http://schemas.openxmlformats.org/drawingml/2006/main", A_2);
		}

		public override void WriteAttributes(TextWriter  A_0)
		{

			// Example: an sx left at "100%" and never read writes nothing, and sx="50%" writes
			// sx="50%". An sx="100%" read from the source is still written, because _sxSpecified
			// is true.
			if ( _sx != System.Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture) || _sxSpecified )
			{
				A_0.Write(" sx=\"");
				WriteValue(A_0, _sx);
					A_0.Write("\"");
			}
			if ( _sy != System.Convert.ToString("100%", System.Globalization.CultureInfo.InvariantCulture) || _sySpecified )
			{
				A_0.Write(" sy=\"");
				WriteValue(A_0, _sy);
					A_0.Write("\"");
			}
			// kx is compared as a number. A kx of 0 read from the source is written only because
			// of its flag, while kx=5000 is written either way.
			if ( _kx != System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture) || _kxSpecified )
			{
				A_0.Write(" kx=\"");
				WriteValue(A_0, _kx);
					A_0.Write("\"");
			}
			if ( _ky != System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture) || _kySpecified )
			{
				A_0.Write(" ky=\"");
				WriteValue(A_0, _ky);
					A_0.Write("\"");
			}
			if ( _tx != System.Convert.ToString("0", System.Globalization.CultureInfo.InvariantCulture) || _txSpecified )
			{
				A_0.Write(" tx=\"");
				WriteValue(A_0, _tx);
					A_0.Write("\"");
			}
			if ( _ty != System.Convert.ToString("0", System.Globalization.CultureInfo.InvariantCulture) || _tySpecified )
			{
				A_0.Write(" ty=\"");
				WriteValue(A_0, _ty);
					A_0.Write("\"");
			}
		}

	#endregion Write Methods

		public override void WriteChildren(TextWriter A_0, WriteContext A_1)
		{
		}

	#region Clone Methods

		/// <summary>
		/// The copy starts from the parameterless constructor, and each of the six values and six
		/// flags is then assigned explicitly.
		/// </summary>
		public Matrix2D CreateCopy()
		{
			Matrix2D child = new Matrix2D();

			child._sx = _sx;
			child._sxSpecified = _sxSpecified;
			child._sy = _sy;
			child._sySpecified = _sySpecified;
			child._kx = _kx;
			child._kxSpecified = _kxSpecified;
			child._ky = _ky;
			child._kySpecified = this._kySpecified;
			child._tx = _tx;
			child._txSpecified = this._txSpecified;
			child._ty = _ty;
			child._tySpecified = this._tySpecified;
			return child;
		}

		public ICopyable Copy()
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
