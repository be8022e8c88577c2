/*
 * Holds the single val attribute of a DrawingML element used as a color transform item, reading it
 * from an XmlReader and writing it back in the DrawingML main namespace. The constructor reads
 * val, then walks the remaining nodes through ProcessElement. WriteAttributes always emits val and
 * no children are written. CreateCopy duplicates the value and its flag for both clone methods.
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
	internal partial class ValueElement2 : ElementBase, ColorTransformItem, IElementWriter{

	#region Constructors

		public ValueElement2()
		{
		}

		public ValueElement2(System.Xml.XmlReader  A_0) : base (A_0)
		{
			String XmlAttribute;

			// An absent or empty val leaves _valSpecified false and _val holding whatever value it
			// already had.
			XmlAttribute = A_0.GetAttribute( "val", "");
			if (null != XmlAttribute)
			{
				if (XmlAttribute.Length > 0)
				{
					_val = System.Convert.ToString(XmlAttribute, System.Globalization.CultureInfo.InvariantCulture);
					_valSpecified = true;
				}
			}

			bool handled = false;
			// After a handled element, Skip has already advanced the reader, so the next pass
			// skips Read to avoid stepping over the following node.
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

			// val is written even when it was never read, with no default comparison and no check
			// of _valSpecified.
			A_0.Write(" val=\"");
					WriteValue(A_0, _val);
				A_0.Write("\"");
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

		public ValueElement2 CreateCopy()
		{
			ValueElement2 child = new ValueElement2();

			child._val = _val;
			child._valSpecified = _valSpecified;
			return child;
		}

		/// <summary>
		/// Copy returns the same copy typed as ColorTransformItem, so callers working through that
		/// interface get an independent instance.
		/// </summary>
		public ColorTransformItem Copy()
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
