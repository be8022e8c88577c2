using System;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
 
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main 
{	
	internal partial class ShapeLocks2 : ElementBase 
	{		
		#region constructors
		public ShapeLocks2():base(){}
		public ShapeLocks2(XmlReader reader):base(reader)
		{
			// Each on/off attribute is parsed only when present and non-empty, and its paired flag
			// records that it came from the input.
			string val = reader.GetAttribute("noGrp", "");
			if(val != null && val.Length > 0)
			{
				this.dej = OnOffConverter.Parse(val);
				this.dek = true;
			}
			val = reader.GetAttribute("noSelect", "");
			if(val != null && val.Length > 0)
			{
				this.del = OnOffConverter.Parse(val);
				this.dem = true;
			}
			val = reader.GetAttribute("noRot", "");
			if(val != null && val.Length > 0)
			{
				this.den = OnOffConverter.Parse(val);
				this.deo = true;
			}
			val = reader.GetAttribute("noChangeAspect", "");
			if(val != null && val.Length > 0)
			{
				this.ᜃ = OnOffConverter.Parse(val);
				this.dep = true;
			}
			val = reader.GetAttribute("noMove", "");
			if(val != null && val.Length > 0)
			{
				this.ᜄ = OnOffConverter.Parse(val);
				this.deq = true;
			}
			val = reader.GetAttribute("noResize", "");
			if(val != null && val.Length > 0)
			{
				this.ᜅ = OnOffConverter.Parse(val);
				this.der = true;
			}
			val = reader.GetAttribute("noEditPoints", "");
			if(val != null && val.Length > 0)
			{
				this.ᜆ = OnOffConverter.Parse(val);
				this.des = true;
			}
			val = reader.GetAttribute("noAdjustHandles", "");
			if(val != null && val.Length > 0)
			{
				this.ᜇ = OnOffConverter.Parse(val);
				this.det = true;
			}
			val = reader.GetAttribute("noChangeArrowheads", "");
			if(val != null && val.Length > 0)
			{
				this.ᜈ = OnOffConverter.Parse(val);
				this.deu = true;
			}
			val = reader.GetAttribute("noChangeShapeType", "");
			if(val != null && val.Length > 0)
			{
				this.ᜉ = OnOffConverter.Parse(val);
				this.dev = true;
			}
			val = reader.GetAttribute("noTextEdit", "");
			if(val != null && val.Length > 0)
			{
				this.ᜊ = OnOffConverter.Parse(val);
				this.dew = true;
			}
			// When Skip has already moved the reader to the next node, skipped stops the loop from
			// calling Read again and passing over that node.
			bool skipped = false;
			while(!reader.EOF)
			{
				if(!skipped)
				{
					reader.Read();
				}
				skipped = false;
				if(reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				skipped = ProcessElement(reader);
				if(skipped)
				{
					reader.Skip();
					continue;
				}
				// Only extLst is kept as a child; any other element is stepped past by the next
				// Read.
				if( reader.LocalName == "extLst"  )
				{
					// ReadSubtree limits the extension list parser to this element, and the first
					// Read moves it onto the extLst start tag.
					XmlReader subTreeReader = reader.ReadSubtree();
					subTreeReader.Read();
					this.dex = new ExtensionList2(subTreeReader);
					continue;
				}
			}
		}
		#endregion
		#region ICloneable members

		/// <summary>
		/// Reinitializes properties to their default values.
		/// </summary>
		protected override void ResetState()
		{
			#region clear logic
			// Every lock is reset to off; the presence flags are left as they are, so a flag set
			// while parsing still forces its attribute out.
			this.dej=OnOffConverter.Parse("false");
			this.del=OnOffConverter.Parse("false");
			this.den=OnOffConverter.Parse("false");
			this.ᜃ=OnOffConverter.Parse("false");
			this.ᜄ=OnOffConverter.Parse("false");
			this.ᜅ=OnOffConverter.Parse("false");
			this.ᜆ=OnOffConverter.Parse("false");
			this.ᜇ=OnOffConverter.Parse("false");
			this.ᜈ=OnOffConverter.Parse("false");
			this.ᜉ=OnOffConverter.Parse("false");
			this.ᜊ=OnOffConverter.Parse("false");
			#endregion
		}


		protected override void InitializeState()
		{
		}

		protected override void ClearState()
		{
		}

		/// <summary>
		/// Write the root element start tag into the writer stream.
		/// </summary>
		/// <param name="writer"> The writer to write to. </param>
		/// <param name="_parentNS"> The parent's namespace. </param>
		/// <param name="level"> The level to write with. </param>
		override public void WriteElement(System.IO.TextWriter writer, string _parentNS, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext level, bool bWriteAll)
		{
			this.WriteElementCore(writer, _parentNS, "http://schemas.openxmlformats.org/drawingml/2006/main", level, bWriteAll);
		}

		/// <summary>
		/// Write the root element end tag into the writer stream.
		/// </summary>
		/// <param name="writer"> The writer to write to. </param>
		/// <param name="_parentNS"> The parent's namespace. </param>
		/// <param name="level"> The level to write with. </param>
		override public void WriteElement(System.IO.TextWriter writer, string _parentNS, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext level)
		{
			this.WriteElementCore(writer, _parentNS, "http://schemas.openxmlformats.org/drawingml/2006/main", level);
		}

		/// <summary>
		/// Serializes data members into the writer stream.
		/// </summary>
		/// <param name="writer"> The writer to write to. </param>
		override public void WriteAttributes(System.IO.TextWriter writer)
		{
			// An attribute is written when its value differs from off or when it was present in
			// the input. For example, noGrp="0" read from the input is written back, but an unset
			// noMove is left out.
			if(OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.dej,OnOffConverter.Parse("false"))) || this.dek)
			{
				writer.Write(" noGrp=\"");
				WriteValue(writer, this.dej);
				writer.Write("\"");
			}
			if(OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.del,OnOffConverter.Parse("false"))) || this.dem)
			{
				writer.Write(" noSelect=\"");
				WriteValue(writer, this.del);
				writer.Write("\"");
			}
			if(OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.den,OnOffConverter.Parse("false"))) || this.deo)
			{
				writer.Write(" noRot=\"");
				WriteValue(writer, this.den);
				writer.Write("\"");
			}
			if(OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.ᜃ,OnOffConverter.Parse("false"))) || this.dep)
			{
				writer.Write(" noChangeAspect=\"");
				WriteValue(writer, this.ᜃ);
				writer.Write("\"");
			}
			if(OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.ᜄ,OnOffConverter.Parse("false"))) || this.deq)
			{
				writer.Write(" noMove=\"");
				WriteValue(writer, this.ᜄ);
				writer.Write("\"");
			}
			if(OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.ᜅ,OnOffConverter.Parse("false"))) || this.der)
			{
				writer.Write(" noResize=\"");
				WriteValue(writer, this.ᜅ);
				writer.Write("\"");
			}
			if(OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.ᜆ,OnOffConverter.Parse("false"))) || this.des)
			{
				writer.Write(" noEditPoints=\"");
				WriteValue(writer, this.ᜆ);
				writer.Write("\"");
			}
			if(OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.ᜇ,OnOffConverter.Parse("false"))) || this.det)
			{
				writer.Write(" noAdjustHandles=\"");
				WriteValue(writer, this.ᜇ);
				writer.Write("\"");
			}
			if(OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.ᜈ,OnOffConverter.Parse("false"))) || this.deu)
			{
				writer.Write(" noChangeArrowheads=\"");
				WriteValue(writer, this.ᜈ);
				writer.Write("\"");
			}
			if(OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.ᜉ,OnOffConverter.Parse("false"))) || this.dev)
			{
				writer.Write(" noChangeShapeType=\"");
				WriteValue(writer, this.ᜉ);
				writer.Write("\"");
			}
			if(OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.ᜊ,OnOffConverter.Parse("false"))) || this.dew)
			{
				writer.Write(" noTextEdit=\"");
				WriteValue(writer, this.ᜊ);
				writer.Write("\"");
			}
		}

		/// <summary>
		/// Serialize child objects into the writer stream.
		/// </summary>
		/// <param name="writer"> The writer to write to. </param>
		/// <param name="level"> The level to write with. </param>
		override public void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext level)
		{
			this.WriteExtensions(writer, level);
		}

		public void WriteExtensions(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext level)
		{
			// The newline is always written, even when there is no extension list.
			writer.Write("\n");
			if(this.dex!=null)
			{
				this.dex.WriteData(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", level);
			}
		}
		#endregion
		#region ICloneable methods
		/// <summary>
		/// Method to deep clone an object (one whose fields are all native types or other
		/// cloneable objects).
		/// </summary>
		/// <returns></returns>
		public ShapeLocks2 CloneLocks()
		{
			#region new clone using new
			ShapeLocks2 retᜀ = new ShapeLocks2();
			#endregion
			#region pass values/objects into new
			// Values and presence flags are copied in pairs so the clone writes exactly the same
			// attributes as the source.
			retᜀ.dej = this.dej;
			retᜀ.dek = this.dek;
			retᜀ.del = this.del;
			retᜀ.dem = this.dem;
			retᜀ.den = this.den;
			retᜀ.deo = this.deo;
			retᜀ.ᜃ = this.ᜃ;
			retᜀ.dep = this.dep;
			retᜀ.ᜄ = this.ᜄ;
			retᜀ.deq = this.deq;
			retᜀ.ᜅ = this.ᜅ;
			retᜀ.der = this.der;
			retᜀ.ᜆ = this.ᜆ;
			retᜀ.des = this.des;
			retᜀ.ᜇ = this.ᜇ;
			retᜀ.det = this.det;
			retᜀ.ᜈ = this.ᜈ;
			retᜀ.deu = this.deu;
			retᜀ.ᜉ = this.ᜉ;
			retᜀ.dev = this.dev;
			retᜀ.ᜊ = this.ᜊ;
			retᜀ.dew = this.dew;
			if(this.dex != null)
			{
				// The extension list is copied through its own CloneTyped method rather than shared, so
				// later edits to one copy stay out of the other.
				retᜀ.dex = this.dex.CloneTyped();
			}
			else
			{
				retᜀ.dex = null;
			}
			#endregion
			return retᜀ;
		}

		/// <summary>
		/// ICloneable method for deep clone of objects.
		/// </summary>
		/// <returns>An object that is a deep clone of this object.</returns>
		public override ElementBase CloneElement()
		{
			return this.CloneLocks();
		}
		#endregion
	}
}
