/*
 * Holds one DrawingML colour chosen among six element forms (scrgbClr, srgbClr, hslClr, sysClr,
 * schemeClr, prstClr), reading it from XML, writing it back and deep-copying it. The reader
 * constructor stores each recognised child in its own field and records its form in kind. The
 * writer methods then consult kind, so only the matching field is emitted. All three clone entry
 * points funnel into CloneChoice, which copies every field and kind together.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
	using XML = System.Xml;
	using TEXT = System.IO;
	internal partial class ColorChoice3 : ElementBase, IColorChoice, ICopyable2, IElementWriter {
		public ColorChoice3() {
			}
		/// <summary>
		/// Walks the nodes after the start element until the reader reaches EOF. The advanced flag
		/// stops the loop from calling Read again after Skip has already moved the reader past an
		/// element that ProcessElement consumed.
		/// </summary>
		public ColorChoice3(XML.XmlReader reader) : base(reader)   {
			bool advanced = false;
			while (!reader.EOF) {
				if (!advanced) {
					reader.Read();
					}
				advanced = false;
				// Text, whitespace and end tags are passed over; only element nodes are examined.
				if (reader.NodeType != XML.XmlNodeType.Element) {
					continue;
					}
				// ProcessElement from the base class gets the first look at each element; when it
				// returns true the element is skipped here instead of being matched below.
				advanced = ProcessElement(reader);
				if (advanced) {
					reader.Skip();
					}
				else if (reader.LocalName == "scrgbClr") {
					XML.XmlReader child = reader.ReadSubtree();
					child.Read();
					scRgbColor = new SrgbColor2(child);
					kind = ColorKind.ScRgbColor;
					}
				else if (reader.LocalName == "srgbClr") {
					XML.XmlReader child = reader.ReadSubtree();
					child.Read();
					sRgbColor = new ColorTransform(child);
					kind = ColorKind.SRgbColor;
					}
				else if (reader.LocalName == "hslClr") {
					XML.XmlReader child = reader.ReadSubtree();
					child.Read();
					hslColor = new HslColorTransform(child);
					kind = ColorKind.HslColor;
					}
				else if (reader.LocalName == "sysClr") {
					XML.XmlReader child = reader.ReadSubtree();
					child.Read();
					sysColor = new SystemColor(child);
					kind = ColorKind.SysColor;
					}
				else if (reader.LocalName == "schemeClr") {
					XML.XmlReader child = reader.ReadSubtree();
					child.Read();
					schemeColor = new SchemeColor(child);
					kind = ColorKind.SchemeColor;
					}
				else if (reader.LocalName == "prstClr") {
					XML.XmlReader child = reader.ReadSubtree();
					child.Read();
					presetColor = new PresetColor(child);
					kind = ColorKind.PresetColor;
					}
				}
		}
		
		
		/// <summary>
		/// These overrides do nothing, so the base state hooks leave the colour fields and kind
		/// untouched.
		/// </summary>
		protected override void ResetState() {
		}
		
		
		protected override void InitializeState() {
		}
		
		
		protected override void ClearState() {
		}
		
		
		/// <summary>
		/// Both public WriteElement overloads delegate to WriteElementCore with the DrawingML main
		/// namespace; the explicit interface versions only forward to them.
		/// </summary>
		public override void WriteElement(TEXT.TextWriter writer, string name, WriteContext context, bool declareNamespaces) {
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
		
		
		void IElementWriter.WriteElement(TEXT.TextWriter writer, string name, WriteContext context, bool flag) {
			WriteElement(writer, name, context, flag);
		}
		
		
		public override void WriteElement(TEXT.TextWriter writer, string name, WriteContext context) {
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		
		
		void IElementWriter.WriteElement(TEXT.TextWriter writer, string name, WriteContext context) {
			WriteElement(writer, name, context);
		}
		
		
		/// <summary>
		/// The choice has no attributes of its own; its content is entirely the chosen child
		/// element.
		/// </summary>
		public override void WriteAttributes(TEXT.TextWriter writer) {
		}
		
		
		void IElementWriter.WriteAttributes(TEXT.TextWriter writer) {
			WriteAttributes(writer);
		}
		
		
		/// <summary>
		/// All six writers are called in a fixed order, but each checks kind, so at most one child
		/// element is written.
		/// </summary>
		public override void WriteChildren(TEXT.TextWriter writer, WriteContext context) {
			this.WriteScRgbColor(writer, context);
			this.WriteSRgbColor(writer, context);
			this.WriteHslColor(writer, context);
			this.WriteSysColor(writer, context);
			this.WriteSchemeColor(writer, context);
			this.WritePresetColor(writer, context);
		}
		
		
		void IElementWriter.WriteChildren(TEXT.TextWriter writer, WriteContext context) {
			WriteChildren(writer, context);
		}
		
		
		public void WriteScRgbColor(TEXT.TextWriter writer, WriteContext context) {
			if (kind == ColorKind.ScRgbColor) {
				// The newline is written whenever kind matches, even if the field is null, in
				// which case only the newline appears.
				writer.Write("\n");
				if (scRgbColor != null) {
					scRgbColor.Write(writer, "scrgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
					}
				}
		}
		
		
		public void WriteSRgbColor(TEXT.TextWriter writer, WriteContext context) {
			if (kind == ColorKind.SRgbColor) {
				writer.Write("\n");
				if (sRgbColor != null) {
					sRgbColor.Write(writer, "srgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
					}
				}
		}
		
		
		public void WriteHslColor(TEXT.TextWriter writer, WriteContext context) {
			if (kind == ColorKind.HslColor) {
				writer.Write("\n");
				if (hslColor != null) {
					hslColor.Write(writer, "hslClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
					}
				}
		}
		
		
		public void WriteSysColor(TEXT.TextWriter writer, WriteContext context) {
			if (kind == ColorKind.SysColor) {
				writer.Write("\n");
				if (sysColor != null) {
					sysColor.Write(writer, "sysClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
					}
				}
		}
		
		
		public void WriteSchemeColor(TEXT.TextWriter writer, WriteContext context) {
			if (kind == ColorKind.SchemeColor) {
				writer.Write("\n");
				if (schemeColor != null) {
					schemeColor.Write(writer, "schemeClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
					}
				}
		}
		
		
		public void WritePresetColor(TEXT.TextWriter writer, WriteContext context) {
			if (kind == ColorKind.PresetColor) {
				writer.Write("\n");
				if (presetColor != null) {
					presetColor.Write(writer, "prstClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
					}
				}
		}
		
		
		/// <summary>
		/// Each non-null child is copied through its own copy method and kind is carried over, so
		/// the copy writes the same child as the original; null fields stay null.
		/// </summary>
		public ColorChoice3 CloneChoice() {
			ColorChoice3 copy = new ColorChoice3();
			copy.scRgbColor = scRgbColor == null ? null : scRgbColor.CloneDeep();
			copy.sRgbColor = sRgbColor == null ? null : sRgbColor.Clone();
			copy.hslColor = hslColor == null ? null : hslColor.CloneTransform();
			copy.sysColor = sysColor == null ? null : sysColor.DeepCopy();
			copy.schemeColor = schemeColor == null ? null : schemeColor.DeepCopy();
			copy.presetColor = presetColor == null ? null : presetColor.DeepCopy();
			copy.kind = kind;
			return copy;
		}
		
		
		IColorChoice IColorChoice.Clone() {
			return CloneChoice();
		}
		
		
		ICopyable2 ICopyable2.Copy() {
			return CloneChoice();
		}
		
		
		public override ElementBase CloneElement() {
			return CloneChoice();
		}
		
		
	}
	
}
