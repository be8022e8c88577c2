using System;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{

	internal partial class ValueElement3 : ElementBase, ICopyable3, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
	{
		#region constructors
		/// <summary>
		/// Creates an element with no val set, so WriteAttributes emits nothing until a value is
		/// assigned.
		/// </summary>
		public ValueElement3() : base() {}
		public ValueElement3(XmlReader reader) : base(reader)
		{
			// A missing or empty val attribute leaves the value unset, so it is not written back
			// out.
			string val = reader.GetAttribute("val", "");
			if (val != null && val.Length > 0)
			{
				this.val = ValueConverter.Parse(val);
				// Marks val as present so it is written back out even when its value is the
				// default.
				this.valSpecified = true;
			}
			// When Skip has already moved the reader to the next node, skipped stops the next pass
			// from calling Read and passing over that node unseen.
			bool skipped = false;
			// Reads until the end of the stream, so the reader passed in should be scoped to this
			// element's subtree.
			while(!reader.EOF)
			{
				if(!skipped)
				{
					reader.Read();
				}
				skipped = false;
				if(reader.NodeType == XmlNodeType.Element)
				{
					// Child elements that Is accepts are skipped whole; this element keeps no
					// children.
					skipped = ProcessElement(reader);
					if(skipped)
					{
						reader.Skip();
					}
				}
			}
		}
		#endregion
		#region ICloneable members
		protected override void ResetState()
		{
			// Clearing the flag is enough; the stale value is never written while the flag is
			// false.
			this.valSpecified = false;
		}
		protected override void InitializeState()
		{
		}
		protected override void ClearState()
		{
		}
		override public void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, string _parentNS, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext level, bool bWriteAll)
		{WriteElement(writer, _parentNS, level, bWriteAll);}

		override public void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, string _parentNS, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext level)
		{WriteElement(writer, _parentNS, level);}

		/// <summary>
		/// Writes the val attribute when it has been set.
		/// </summary>
		/// <param name="writer"></param>
		override public void WriteAttributes(System.IO.TextWriter writer)
		{
			if(this.valSpecified)
			{
				writer.Write(" val=\"");
				WriteValue(writer, this.val);
				writer.Write("\"");
			}
		}

		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(System.IO.TextWriter writer)
		{WriteAttributes(writer);}
		/// <summary>
		/// This class has no child objects - we shouldn't need to call this method at all.
		/// </summary>
		/// <param name="writer"></param>
		/// <param name="context"></param>
		override public void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
		}

		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext level)
		{WriteChildren(writer, level);}
		#endregion
		#region ICloneable methods
		/// <summary>
		/// Method to deep clone an object (one whose fields are all native types or other
		/// cloneable objects).
		/// </summary>
		/// <returns></returns>
		public ValueElement3 CloneValue()
		{
			// Only a set value is copied, so an unset source gives a clone that also writes no val
			// attribute.
			ValueElement3 copy = new ValueElement3();

			if (this.valSpecified) 
			{
				copy.valSpecified = true;
				copy.val = this.val; 
			}
			return copy;
		}
	
		/// <summary>
		/// ICloneable method for deep clone of objects.
		/// </summary>
		/// <returns>An object that is a deep clone of this object.</returns>
		ICopyable3 ICopyable3.Clone()
		{
			return CloneValue();
		}

		/// <summary>
		/// ICloneable method for deep clone of objects.
		/// </summary>
		/// <returns>An object that is a deep clone of this object.</returns>
		public override ElementBase CloneElement()
		{
			return CloneValue();
		}
		#endregion



	}
}
