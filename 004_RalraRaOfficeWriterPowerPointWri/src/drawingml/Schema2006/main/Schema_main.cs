/*
 * Five DrawingML element classes that read themselves from an XmlReader, write themselves back as
 * markup in the drawingml 2006 main namespace, and copy themselves. Four of them
 * (StringValueElement, TextValueElement, IntValueElement3 and StringAttributeElement) carry one
 * optional val attribute, and PassThroughElement carries none. Each reader constructor first takes
 * val from the current element. It then advances through the following nodes, giving each child
 * element to ProcessElement. Each class also implements ColorTransformChoice, so it can be cloned
 * through that interface as well as through ElementBase.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	using System;
	using System.IO;
	using System.Xml;
	using RalraRa.OfficeWriter.PowerPointWriter.Parser;
	using System.Xml.Serialization;
	using System.Globalization;

	/// <summary>
	/// Element whose val attribute holds a string value
	/// </summary>
	internal partial class StringValueElement : ElementBase, ColorTransformChoice, IElementWriter
	{
		
		/// <summary>
		/// The clone methods use this constructor so that copying needs no reader; val and
		/// valSpecified keep their defaults until the clone method sets them.
		/// </summary>
		public StringValueElement()
		{
		}
		/// <summary>
		/// Expects the reader to be on this element's start tag, since GetAttribute is called
		/// before any Read.
		/// </summary>
		public StringValueElement(XmlReader oReader)
			: base(oReader)
		{
			System.String strValue;
			strValue = oReader.GetAttribute("val", "");
			// A missing attribute gives null and val="" gives an empty string, and both leave val
			// and valSpecified untouched; any non-empty text is stored as is.
			if (strValue != null && strValue.Length > 0)
			{
				val = Convert.ToString(strValue, CultureInfo.InvariantCulture);
				valSpecified = true;
			}
			// After Skip the reader already sits on the next node, so this flag stops the next
			// pass from calling Read and stepping over that node.
			bool skipped = false;
			// The loop ends only when the reader reports EOF, not at this element's end tag, so it
			// keeps consuming whatever nodes follow in the stream.
			while (!oReader.EOF)
			{
				if (!skipped) oReader.Read();
				skipped = false;
				if (oReader.NodeType == XmlNodeType.Element)
				{
					// ProcessElement's return value decides whether the whole child subtree is
					// skipped here; text, whitespace and end-tag nodes are passed over without
					// being handed to it.
					skipped = ProcessElement(oReader);
					if (skipped) oReader.Skip();
				}
			}
		}
		
		/// <summary>
		/// These state hooks do nothing because the class keeps no state beyond val and
		/// valSpecified.
		/// </summary>
		protected override void ResetState(){}
		
		protected override void InitializeState(){}
		
		protected override void ClearState(){}

		/// <summary>
		/// Passes the drawingml main namespace URI to WriteElementCore; declareNamespaces is
		/// forwarded unchanged, and the other overload omits it.
		/// </summary>
		public override void WriteElement(TextWriter oWriter, string elementTag, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(oWriter, elementTag, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
	
		/// <summary>
		/// The explicit IElementWriter members only forward to the public overrides, so output is
		/// the same through the interface; the interface's bFirst argument arrives as
		/// declareNamespaces.
		/// </summary>
		void IElementWriter.WriteElement(TextWriter oWriter, string elementTag, WriteContext context, bool bFirst)
		{
			this.WriteElement(oWriter, elementTag, context, bFirst);
		}
		

		public override void WriteElement(TextWriter oWriter, string elementTag, WriteContext context)
		{
			this.WriteElementCore(oWriter, elementTag, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
	
		void IElementWriter.WriteElement(TextWriter oWriter, string elementTag, WriteContext context)
		{
			this.WriteElement(oWriter, elementTag, context);
		}

		public override void WriteAttributes(TextWriter oWriter)
		{
			// Emits ` val="…"` on every write, whether or not valSpecified is set.
			oWriter.Write(" val=\""); WriteValue(oWriter, val); oWriter.Write("\"");
		}

		void IElementWriter.WriteAttributes(TextWriter oWriter)
		{
			this.WriteAttributes(oWriter);
		}

		/// <summary>
		/// Nothing is written between the tags, since child elements read in the constructor are
		/// not kept.
		/// </summary>
		public override void WriteChildren(TextWriter oWriter, WriteContext context)
		{
		}

		void IElementWriter.WriteChildren(TextWriter oWriter, WriteContext context)
		{
			this.WriteChildren(oWriter, context);
		}

		/// <summary>
		/// Copies only val and valSpecified into a new instance built with the parameterless
		/// constructor.
		/// </summary>
		public StringValueElement CloneStringValue()
		{
			StringValueElement clone_object;
			clone_object = new StringValueElement();
			clone_object.val = this.val;
			clone_object.valSpecified = this.valSpecified;
			return(clone_object);
		}
		
		/// <summary>
		/// CloneChoice and CloneElement return the same kind of copy, so a caller holding either
		/// ColorTransformChoice or ElementBase gets a StringValueElement back.
		/// </summary>
		public ColorTransformChoice CloneChoice()
		{
			return CloneStringValue();
		}
		
		public override ElementBase CloneElement()
		{
			return CloneStringValue();
		}
	}

	/// <summary>
	/// Element without attributes whose child elements are skipped
	/// </summary>
	internal partial class PassThroughElement : ElementBase, ColorTransformChoice, IElementWriter
	{


		public PassThroughElement()
		{
		}
		/// <summary>
		/// Reads no attributes; it only walks the following nodes with the same Read/Skip loop as
		/// the other classes.
		/// </summary>
		public PassThroughElement(XmlReader oReader)
			: base(oReader)
		{
			bool skipped = false;
			while (!oReader.EOF)
			{
				if (!skipped) oReader.Read();
				skipped = false;
				if (oReader.NodeType == XmlNodeType.Element)
				{
					skipped = ProcessElement(oReader);
					if (skipped) oReader.Skip();
				}
			}
		}
		
		protected override void ResetState(){}
		
		protected override void InitializeState(){}
		
		protected override void ClearState(){}

		public override void WriteElement(TextWriter oWriter, string elementTag, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(oWriter, elementTag, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
	
		void IElementWriter.WriteElement(TextWriter oWriter, string elementTag, WriteContext context, bool bFirst)
		{
			this.WriteElement(oWriter, elementTag, context, bFirst);
		}
		

		public override void WriteElement(TextWriter oWriter, string elementTag, WriteContext context)
		{
			this.WriteElementCore(oWriter, elementTag, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
	
		void IElementWriter.WriteElement(TextWriter oWriter, string elementTag, WriteContext context)
		{
			this.WriteElement(oWriter, elementTag, context);
		}

		/// <summary>
		/// Writes no attributes, so the element is written with only its tag and namespace handling
		/// from WriteElementCore.
		/// </summary>
		public override void WriteAttributes(TextWriter oWriter)
		{
		}

		void IElementWriter.WriteAttributes(TextWriter oWriter)
		{
			this.WriteAttributes(oWriter);
		}

		public override void WriteChildren(TextWriter oWriter, WriteContext context)
		{
		}

		void IElementWriter.WriteChildren(TextWriter oWriter, WriteContext context)
		{
			this.WriteChildren(oWriter, context);
		}

		/// <summary>
		/// The copy is a bare new instance because the class holds no values to transfer.
		/// </summary>
		public PassThroughElement ClonePassThrough()
		{
			PassThroughElement clone_object;
			clone_object = new PassThroughElement();
			return(clone_object);
		}
		
		public ColorTransformChoice CloneChoice()
		{
			return ClonePassThrough();
		}
		
		public override ElementBase CloneElement()
		{
			return ClonePassThrough();
		}
	}

	/// <summary>
	/// Element whose val attribute holds a text value
	/// </summary>
	internal partial class TextValueElement : ElementBase, ColorTransformChoice, IElementWriter
	{
		
		public TextValueElement()
		{
		}
		/// <summary>
		/// Reads val the same way as StringValueElement; an empty attribute counts as absent.
		/// </summary>
		public TextValueElement(XmlReader oReader)
			: base(oReader)
		{
			System.String strValue;
			strValue = oReader.GetAttribute("val", "");
			if (strValue != null && strValue.Length > 0)
			{
				val = Convert.ToString(strValue, CultureInfo.InvariantCulture);
				valSpecified = true;
			}
			bool skipped = false;
			while (!oReader.EOF)
			{
				if (!skipped) oReader.Read();
				skipped = false;
				if (oReader.NodeType == XmlNodeType.Element)
				{
					skipped = ProcessElement(oReader);
					if (skipped) oReader.Skip();
				}
			}
		}
		
		protected override void ResetState(){}
		
		protected override void InitializeState(){}
		
		protected override void ClearState(){}

		public override void WriteElement(TextWriter oWriter, string elementTag, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(oWriter, elementTag, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
	
		void IElementWriter.WriteElement(TextWriter oWriter, string elementTag, WriteContext context, bool bFirst)
		{
			this.WriteElement(oWriter, elementTag, context, bFirst);
		}
		

		public override void WriteElement(TextWriter oWriter, string elementTag, WriteContext context)
		{
			this.WriteElementCore(oWriter, elementTag, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
	
		void IElementWriter.WriteElement(TextWriter oWriter, string elementTag, WriteContext context)
		{
			this.WriteElement(oWriter, elementTag, context);
		}

		public override void WriteAttributes(TextWriter oWriter)
		{
			// Writes val without checking valSpecified, so an element built with the parameterless
			// constructor still gets a val attribute.
			oWriter.Write(" val=\""); WriteValue(oWriter, val); oWriter.Write("\"");
		}

		void IElementWriter.WriteAttributes(TextWriter oWriter)
		{
			this.WriteAttributes(oWriter);
		}

		public override void WriteChildren(TextWriter oWriter, WriteContext context)
		{
		}

		void IElementWriter.WriteChildren(TextWriter oWriter, WriteContext context)
		{
			this.WriteChildren(oWriter, context);
		}

		/// <summary>
		/// Copies val and valSpecified only; reader position and child elements are not part of the
		/// copy.
		/// </summary>
		public TextValueElement CloneTextValue()
		{
			TextValueElement clone_object;
			clone_object = new TextValueElement();
			clone_object.val = this.val;
			clone_object.valSpecified = this.valSpecified;
			return(clone_object);
		}
		
		public ColorTransformChoice CloneChoice()
		{
			return CloneTextValue();
		}
		
		public override ElementBase CloneElement()
		{
			return CloneTextValue();
		}
	}

	/// <summary>
	/// Element whose val attribute holds a whole number
	/// </summary>
	internal partial class IntValueElement3 : ElementBase, ColorTransformChoice, IElementWriter
	{
		
		public IntValueElement3()
		{
		}
		public IntValueElement3(XmlReader oReader)
			: base(oReader)
		{
			System.String strValue;
			strValue = oReader.GetAttribute("val", "");
			if (strValue != null && strValue.Length > 0)
			{
				// Parses with the invariant culture, so val="75000" gives 75000 regardless of the
				// machine's locale; text that is not an integer, or falls outside the Int32 range,
				// makes Convert.ToInt32 throw and construction fails.
				val = Convert.ToInt32(strValue, CultureInfo.InvariantCulture);
				valSpecified = true;
			}
			bool skipped = false;
			while (!oReader.EOF)
			{
				if (!skipped) oReader.Read();
				skipped = false;
				if (oReader.NodeType == XmlNodeType.Element)
				{
					skipped = ProcessElement(oReader);
					if (skipped) oReader.Skip();
				}
			}
		}
		
		protected override void ResetState(){}
		
		protected override void InitializeState(){}
		
		protected override void ClearState(){}

		public override void WriteElement(TextWriter oWriter, string elementTag, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(oWriter, elementTag, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
	
		void IElementWriter.WriteElement(TextWriter oWriter, string elementTag, WriteContext context, bool bFirst)
		{
			this.WriteElement(oWriter, elementTag, context, bFirst);
		}
		

		public override void WriteElement(TextWriter oWriter, string elementTag, WriteContext context)
		{
			this.WriteElementCore(oWriter, elementTag, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
	
		void IElementWriter.WriteElement(TextWriter oWriter, string elementTag, WriteContext context)
		{
			this.WriteElement(oWriter, elementTag, context);
		}

		public override void WriteAttributes(TextWriter oWriter)
		{
			// The number is boxed and passed to WriteValue as an object.
			oWriter.Write(" val=\""); WriteValue(oWriter, (object)val); oWriter.Write("\"");
		}

		void IElementWriter.WriteAttributes(TextWriter oWriter)
		{
			this.WriteAttributes(oWriter);
		}

		public override void WriteChildren(TextWriter oWriter, WriteContext context)
		{
		}

		void IElementWriter.WriteChildren(TextWriter oWriter, WriteContext context)
		{
			this.WriteChildren(oWriter, context);
		}

		/// <summary>
		/// val is a value copy here, so the clone and the original can be changed independently.
		/// </summary>
		public IntValueElement3 CloneIntValue()
		{
			IntValueElement3 clone_object;
			clone_object = new IntValueElement3();
			clone_object.val = this.val;
			clone_object.valSpecified = this.valSpecified;
			return(clone_object);
		}
		
		public ColorTransformChoice CloneChoice()
		{
			return CloneIntValue();
		}
		
		public override ElementBase CloneElement()
		{
			return CloneIntValue();
		}
	}

	/// <summary>
	/// Element whose val attribute holds a string value
	/// </summary>
	internal partial class StringAttributeElement : ElementBase, ColorTransformChoice, IElementWriter
	{
		
		public StringAttributeElement()
		{
		}
		/// <summary>
		/// Same reading path as the other val-carrying classes: attribute first, then the node
		/// loop.
		/// </summary>
		public StringAttributeElement(XmlReader oReader)
			: base(oReader)
		{
			System.String strValue;
			strValue = oReader.GetAttribute("val", "");
			if (strValue != null && strValue.Length > 0)
			{
				// Convert.ToString on a string returns that string, so val holds the attribute
				// text exactly as read.
				val = Convert.ToString(strValue, CultureInfo.InvariantCulture);
				valSpecified = true;
			}
			bool skipped = false;
			while (!oReader.EOF)
			{
				if (!skipped) oReader.Read();
				skipped = false;
				if (oReader.NodeType == XmlNodeType.Element)
				{
					skipped = ProcessElement(oReader);
					if (skipped) oReader.Skip();
				}
			}
		}
		
		protected override void ResetState(){}
		
		protected override void InitializeState(){}
		
		protected override void ClearState(){}

		public override void WriteElement(TextWriter oWriter, string elementTag, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(oWriter, elementTag, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
	
		void IElementWriter.WriteElement(TextWriter oWriter, string elementTag, WriteContext context, bool bFirst)
		{
			this.WriteElement(oWriter, elementTag, context, bFirst);
		}
		

		public override void WriteElement(TextWriter oWriter, string elementTag, WriteContext context)
		{
			this.WriteElementCore(oWriter, elementTag, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
	
		void IElementWriter.WriteElement(TextWriter oWriter, string elementTag, WriteContext context)
		{
			this.WriteElement(oWriter, elementTag, context);
		}

		public override void WriteAttributes(TextWriter oWriter)
		{
			// The attribute text is wrapped in double quotes around whatever WriteValue emits for
			// val.
			oWriter.Write(" val=\""); WriteValue(oWriter, val); oWriter.Write("\"");
		}

		void IElementWriter.WriteAttributes(TextWriter oWriter)
		{
			this.WriteAttributes(oWriter);
		}

		public override void WriteChildren(TextWriter oWriter, WriteContext context)
		{
		}

		void IElementWriter.WriteChildren(TextWriter oWriter, WriteContext context)
		{
			this.WriteChildren(oWriter, context);
		}

		/// <summary>
		/// Builds the copy from the parameterless constructor and transfers val and its specified
		/// flag.
		/// </summary>
		public StringAttributeElement CloneStringAttribute()
		{
			StringAttributeElement clone_object;
			clone_object = new StringAttributeElement();
			clone_object.val = this.val;
			clone_object.valSpecified = this.valSpecified;
			return(clone_object);
		}
		
		public ColorTransformChoice CloneChoice()
		{
			return CloneStringAttribute();
		}
		
		/// <summary>
		/// Lets code that works only with ElementBase duplicate this element without knowing its
		/// concrete type.
		/// </summary>
		public override ElementBase CloneElement()
		{
			return CloneStringAttribute();
		}
	}
}
