/*
 * Reads and writes a gradient fill element with its flip and rotWithShape attributes and its
 * gsLst, lin, path and tileRect children. The reader constructor records which attributes were
 * present and builds a child object for each recognised child element. The write methods then emit
 * only the attributes that were recorded and the children in a fixed order. Only the shade that
 * matches shadeKind is written. CloneProperties copies both flags and children, and every clone
 * entry point goes through it.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
	using XML = System.Xml;
	using TEXT = System.IO;
	internal partial class GradientFillProperties : ElementBase, IColorChoice, ICopyable2, IElementWriter {
		public GradientFillProperties() {
			}
		/// <summary>
		/// Missing or empty attributes leave their has-flags false, so WriteAttributes later omits
		/// them instead of writing default values.
		/// </summary>
		public GradientFillProperties(XML.XmlReader reader) : base(reader)   {
			string value = reader.GetAttribute("flip", "");
			if (value != null && value.Length > 0) {
				flip = FlipModeParser.Parse(value);
				hasFlip = true;
				}
			value = reader.GetAttribute("rotWithShape", "");
			if (value != null && value.Length > 0) {
				rotateWithShape = OnOffConverter.Parse(value);
				hasRotateWithShape = true;
				}
			// ProcessElement or Skip can leave the reader on the next node. This flag stops the
			// loop from calling Read again and jumping over that node.
			bool advanced = false;
			while (!reader.EOF) {
				if (!advanced) {
					reader.Read();
					}
				advanced = false;
				if (reader.NodeType != XML.XmlNodeType.Element) {
					continue;
					}
				// An element handled by the base class is skipped whole. Unknown elements get no
				// branch and are passed over node by node.
				advanced = ProcessElement(reader);
				if (advanced) {
					reader.Skip();
					}
				else if (reader.LocalName == "gsLst") {
					// The subtree reader keeps each child parser inside its own element. The Read
					// call puts it on that element's start tag before the child constructor runs.
					XML.XmlReader child = reader.ReadSubtree();
					child.Read();
					gradientStops = new GradientStopList(child);
					}
				else if (reader.LocalName == "lin") {
					XML.XmlReader child = reader.ReadSubtree();
					child.Read();
					linear = new LinearShade(child);
					// If both lin and path appear, whichever comes last sets shadeKind. Only that
					// shade is written back, although both objects are kept.
					shadeKind = GradientPathKind.Linear;
					}
				else if (reader.LocalName == "path") {
					XML.XmlReader child = reader.ReadSubtree();
					child.Read();
					path = new PathShade(child);
					shadeKind = GradientPathKind.Path;
					}
				else if (reader.LocalName == "tileRect") {
					XML.XmlReader child = reader.ReadSubtree();
					child.Read();
					tileRect = new TileRectangle(child);
					}
				}
		}
		
		
		/// <summary>
		/// Only the presence flags are cleared here, so flip and rotateWithShape keep their old
		/// values but are no longer written.
		/// </summary>
		protected override void ResetState() {
			hasFlip = false;
			hasRotateWithShape = false;
		}
		
		
		protected override void InitializeState() {
		}
		
		
		protected override void ClearState() {
		}
		
		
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
		
		
		public override void WriteAttributes(TEXT.TextWriter writer) {
			if (hasFlip) {
				writer.Write(" flip=\"");
				WriteValue(writer, flip);
				writer.Write("\"");
				}
			if (hasRotateWithShape) {
				writer.Write(" rotWithShape=\"");
				WriteValue(writer, rotateWithShape);
				writer.Write("\"");
				}
		}
		
		
		void IElementWriter.WriteAttributes(TEXT.TextWriter writer) {
			WriteAttributes(writer);
		}
		
		
		/// <summary>
		/// Children are written as gsLst, lin, path, tileRect no matter what order they were read
		/// in.
		/// </summary>
		public override void WriteChildren(TEXT.TextWriter writer, WriteContext context) {
			this.WriteGradientStops(writer, context);
			this.WriteLinear(writer, context);
			this.WritePath(writer, context);
			this.WriteTileRect(writer, context);
		}
		
		
		void IElementWriter.WriteChildren(TEXT.TextWriter writer, WriteContext context) {
			WriteChildren(writer, context);
		}
		
		
		public void WriteGradientStops(TEXT.TextWriter writer, WriteContext context) {
			// The newline is written even when there is no stop list, so an empty fill still gets
			// this line break.
			writer.Write("\n");
			if (gradientStops != null) {
				gradientStops.Write(writer, "gsLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
		}
		
		
		public void WriteLinear(TEXT.TextWriter writer, WriteContext context) {
			// The newline is written only for the active shade kind, so an inactive lin adds
			// nothing to the output.
			if (shadeKind == GradientPathKind.Linear) {
				writer.Write("\n");
				if (linear != null) {
					linear.Write(writer, "lin", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
					}
				}
		}
		
		
		public void WritePath(TEXT.TextWriter writer, WriteContext context) {
			if (shadeKind == GradientPathKind.Path) {
				writer.Write("\n");
				if (path != null) {
					path.Write(writer, "path", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
					}
				}
		}
		
		
		public void WriteTileRect(TEXT.TextWriter writer, WriteContext context) {
			writer.Write("\n");
			if (tileRect != null) {
				tileRect.Write(writer, "tileRect", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
		}
		
		
		/// <summary>
		/// The copy takes child copies from CreateCopy or Clone. Attribute values are carried over
		/// only when their flag is set, so a clone writes the same attributes as the source.
		/// </summary>
		public GradientFillProperties CloneProperties() {
			GradientFillProperties copy = new GradientFillProperties();
			if (hasFlip) {
				copy.hasFlip = true;
				copy.flip = flip;
				}
			if (hasRotateWithShape) {
				copy.hasRotateWithShape = true;
				copy.rotateWithShape = rotateWithShape;
				}
			copy.gradientStops = gradientStops == null ? null : gradientStops.CreateCopy();
			copy.linear = linear == null ? null : linear.CreateCopy();
			copy.path = path == null ? null : path.CreateCopy();
			copy.tileRect = tileRect == null ? null : tileRect.Clone();
			copy.shadeKind = shadeKind;
			return copy;
		}
		
		
		/// <summary>
		/// The explicit interface members and CloneElement all return the same kind of copy, built
		/// by CloneProperties.
		/// </summary>
		IColorChoice IColorChoice.Clone() {
			return CloneProperties();
		}
		
		
		ICopyable2 ICopyable2.Copy() {
			return CloneProperties();
		}
		
		
		public override ElementBase CloneElement() {
			return CloneProperties();
		}
		
		
	}
	
}
