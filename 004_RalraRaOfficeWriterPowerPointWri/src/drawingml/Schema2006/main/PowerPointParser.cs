/*
 * Four DrawingML element classes that are built from an XmlReader and write themselves back as XML
 * in the drawingml main namespace. Each constructor walks the reader's nodes until EOF. It offers
 * every element to the inherited ProcessElement and skips that element's whole subtree when
 * ProcessElement returns true. PlainElement, LeafElement and ChoiceElement keep no child data, so
 * their WriteChildren output is empty and their clones are fresh instances. FillProperties2 parses
 * one of six fill children into its own field and records which one in fillKind; when writing, it
 * emits only the child whose kind matches. The alias on this line makes grpFill children parse
 * with the same type as noFill.
 */
using GroupFill = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NoFill;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// Parses and writes an element with no attributes or children of its own; anything else comes
	/// only from ElementBase through ProcessElement and WriteElementCore.
	/// </summary>
	internal class PlainElement : ElementBase, IPlainElement, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
	{
		public PlainElement()
		{
		}
		/// <summary>
		/// Reads until the reader reports EOF, so the reader passed in should be scoped to this
		/// element, for example one made by ReadSubtree; an unscoped reader would be drained to the
		/// end of the document.
		/// </summary>
		public PlainElement(global::System.Xml.XmlReader xr) : base(xr)
		{
			global::System.Xml.XmlReader r = xr;
			// True after Skip has already moved the reader to the next node, so the following pass
			// must not call Read again, or a sibling would be lost.
			bool skipped = false;
			while (false == r.EOF)
			{
				if (false == skipped)
				{
					r.Read();
				}
				skipped = false;
				// Text, whitespace, comments and end tags are passed over; only start elements are
				// offered to ProcessElement.
				if (r.NodeType != global::System.Xml.XmlNodeType.Element)
				{
					continue;
				}
				// A true result means the element is not consumed here, so its whole subtree is
				// skipped.
				skipped = this.ProcessElement(r);
				if (skipped)
				{
					r.Skip();
				}
			}
		}
		/// <summary>
		/// These state hooks are empty because the class holds no fields of its own.
		/// </summary>
		protected override void ResetState()
		{
		}
		protected override void InitializeState()
		{
		}
		protected override void ClearState()
		{
		}
		/// <summary>
		/// Both WriteElement overloads pass the same drawingml main namespace URI to
		/// WriteElementCore; this one also passes the caller's declareNamespaces flag.
		/// </summary>
		public override void WriteElement(global::System.IO.TextWriter writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
		/// <summary>
		/// The explicit IElementWriter members only forward to the public overrides, so output is
		/// the same whether a caller holds the class or the interface.
		/// </summary>
		void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(global::System.IO.TextWriter writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool flag)
		{
			this.WriteElement(writer, name, context, flag);
		}
		public override void WriteElement(global::System.IO.TextWriter writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(global::System.IO.TextWriter writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteElement(writer, name, context);
		}
		/// <summary>
		/// No attributes are written by this class.
		/// </summary>
		public override void WriteAttributes(global::System.IO.TextWriter writer)
		{
		}
		void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(global::System.IO.TextWriter writer)
		{
			this.WriteAttributes(writer);
		}
		/// <summary>
		/// Writes nothing, so only what WriteElementCore itself produces appears for this element.
		/// </summary>
		public override void WriteChildren(global::System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
		}
		void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(global::System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteChildren(writer, context);
		}
		/// <summary>
		/// Builds a new instance with the parameterless constructor; no data read from XML is
		/// copied into it by this class.
		/// </summary>
		public PlainElement NewInstance()
		{
			PlainElement element = new PlainElement();
			return element;
		}
		/// <summary>
		/// Clone and CloneElement both return NewInstance, typed as the interface or as
		/// ElementBase.
		/// </summary>
		public IPlainElement Clone()
		{
			return this.NewInstance();
		}
		public override ElementBase CloneElement()
		{
			return this.NewInstance();
		}
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// Same read loop and write behaviour as PlainElement, exposed through ILeafElement instead.
	/// </summary>
	internal class LeafElement : ElementBase, ILeafElement, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
	{
		public LeafElement()
		{
		}
		/// <summary>
		/// Consumes nodes until EOF, handing each start element to ProcessElement and skipping it
		/// when that returns true.
		/// </summary>
		public LeafElement(global::System.Xml.XmlReader xr) : base(xr)
		{
			global::System.Xml.XmlReader r = xr;
			bool skipped = false;
			while (false == r.EOF)
			{
				if (false == skipped)
				{
					r.Read();
				}
				skipped = false;
				if (r.NodeType != global::System.Xml.XmlNodeType.Element)
				{
					continue;
				}
				skipped = this.ProcessElement(r);
				if (skipped)
				{
					r.Skip();
				}
			}
		}
		protected override void ResetState()
		{
		}
		protected override void InitializeState()
		{
		}
		protected override void ClearState()
		{
		}
		public override void WriteElement(global::System.IO.TextWriter writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
		void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(global::System.IO.TextWriter writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool flag)
		{
			this.WriteElement(writer, name, context, flag);
		}
		public override void WriteElement(global::System.IO.TextWriter writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(global::System.IO.TextWriter writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteElement(writer, name, context);
		}
		public override void WriteAttributes(global::System.IO.TextWriter writer)
		{
		}
		void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(global::System.IO.TextWriter writer)
		{
			this.WriteAttributes(writer);
		}
		/// <summary>
		/// Empty, so no child content is emitted after the start tag.
		/// </summary>
		public override void WriteChildren(global::System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
		}
		void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(global::System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteChildren(writer, context);
		}
		/// <summary>
		/// Returns a blank LeafElement; Clone and CloneElement share this path.
		/// </summary>
		public LeafElement NewInstance()
		{
			LeafElement element = new LeafElement();
			return element;
		}
		public ILeafElement Clone()
		{
			return this.NewInstance();
		}
		public override ElementBase CloneElement()
		{
			return this.NewInstance();
		}
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class ChoiceElement : ElementBase, IFillProperties, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
	{
		/// <summary>
		/// Implements IFillProperties like FillProperties2, but reads no fill children of its own
		/// and writes none.
		/// </summary>
		public ChoiceElement()
		{
		}
		/// <summary>
		/// Same loop as the other classes: every start element goes to ProcessElement, and any
		/// others are read past without being stored.
		/// </summary>
		public ChoiceElement(global::System.Xml.XmlReader xr) : base(xr)
		{
			global::System.Xml.XmlReader r = xr;
			bool skipped = false;
			while (false == r.EOF)
			{
				if (false == skipped)
				{
					r.Read();
				}
				skipped = false;
				if (r.NodeType != global::System.Xml.XmlNodeType.Element)
				{
					continue;
				}
				skipped = this.ProcessElement(r);
				if (skipped)
				{
					r.Skip();
				}
			}
		}
		protected override void ResetState()
		{
		}
		protected override void InitializeState()
		{
		}
		protected override void ClearState()
		{
		}
		public override void WriteElement(global::System.IO.TextWriter writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
		void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(global::System.IO.TextWriter writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool flag)
		{
			this.WriteElement(writer, name, context, flag);
		}
		public override void WriteElement(global::System.IO.TextWriter writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(global::System.IO.TextWriter writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteElement(writer, name, context);
		}
		public override void WriteAttributes(global::System.IO.TextWriter writer)
		{
		}
		void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(global::System.IO.TextWriter writer)
		{
			this.WriteAttributes(writer);
		}
		/// <summary>
		/// Writes no fill child, unlike FillProperties2.WriteChildren.
		/// </summary>
		public override void WriteChildren(global::System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
		}
		void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(global::System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteChildren(writer, context);
		}
		public ChoiceElement NewInstance()
		{
			ChoiceElement element = new ChoiceElement();
			return element;
		}
		/// <summary>
		/// Hands back a new empty ChoiceElement as IFillProperties; this class has no fields for
		/// Clone to copy.
		/// </summary>
		public IFillProperties Clone()
		{
			return this.NewInstance();
		}
		public override ElementBase CloneElement()
		{
			return this.NewInstance();
		}
	}
}
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class FillProperties2 : ElementBase, IFillProperties, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
	{
		public FillProperties2()
		{
		}
		/// <summary>
		/// Unlike the classes above, start elements that ProcessElement does not skip are matched
		/// against six fill names and stored in typed fields.
		/// </summary>
		public FillProperties2(global::System.Xml.XmlReader xr) : base(xr)
		{
			global::System.Xml.XmlReader r = xr;
			bool skipped = false;
			while (false == r.EOF)
			{
				if (false == skipped)
				{
					r.Read();
				}
				skipped = false;
				if (r.NodeType != global::System.Xml.XmlNodeType.Element)
				{
					continue;
				}
				skipped = this.ProcessElement(r);
				if (skipped)
				{
					r.Skip();
					// Without this continue, a skipped element would also reach the switch, and
					// since Skip has already moved the reader, the switch would test the wrong
					// node.
					continue;
				}
				// Names outside the six cases fall through with no action, and the loop reads on
				// from there.
				switch (r.LocalName)
				{
					case "noFill":
					{
						// ReadSubtree scopes the child's reader to this one element, so the child
						// constructor's read-until-EOF loop stops at the child's end tag.
						global::System.Xml.XmlReader subtree = r.ReadSubtree();
						// Moves the new subtree reader onto the child's start element before
						// handing it to the child constructor.
						subtree.Read();
						this.noFill = new NoFill(subtree);
						// fillKind is overwritten by every fill child, so if several appear the
						// last one decides which child is written. For example, noFill followed by
						// solidFill leaves fillKind as SolidFill, and the noFill field stays set
						// but is never written.
						this.fillKind = FillKind.NoFill;
						break;
					}
					case "solidFill":
					{
						global::System.Xml.XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						this.solidFill = new ColorChoice3(subtree);
						this.fillKind = FillKind.SolidFill;
						break;
					}
					case "gradFill":
					{
						global::System.Xml.XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						this.gradientFill = new GradientFillProperties(subtree);
						this.fillKind = FillKind.GradientFill;
						break;
					}
					case "blipFill":
					{
						global::System.Xml.XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						this.blipFill = new BlipFillProperties(subtree);
						this.fillKind = FillKind.BlipFill;
						break;
					}
					case "pattFill":
					{
						global::System.Xml.XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						this.patternFill = new PatternFill(subtree);
						this.fillKind = FillKind.PatternFill;
						break;
					}
					case "grpFill":
					{
						global::System.Xml.XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						// GroupFill is the alias declared at the top for NoFill, so a grpFill
						// child is parsed by the NoFill constructor.
						this.groupFill = new GroupFill(subtree);
						this.fillKind = FillKind.GroupFill;
						break;
					}
				}
			}
		}
		/// <summary>
		/// These hooks are empty and leave the fill fields and fillKind as they are.
		/// </summary>
		protected override void ResetState()
		{
		}
		protected override void InitializeState()
		{
		}
		protected override void ClearState()
		{
		}
		public override void WriteElement(global::System.IO.TextWriter writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
		void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(global::System.IO.TextWriter writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool flag)
		{
			this.WriteElement(writer, name, context, flag);
		}
		public override void WriteElement(global::System.IO.TextWriter writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(global::System.IO.TextWriter writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteElement(writer, name, context);
		}
		public override void WriteAttributes(global::System.IO.TextWriter writer)
		{
		}
		void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(global::System.IO.TextWriter writer)
		{
			this.WriteAttributes(writer);
		}
		/// <summary>
		/// All six writers are called in turn, but each returns unless fillKind matches its kind.
		/// Because fillKind holds one value, only one of them can write anything.
		/// </summary>
		public override void WriteChildren(global::System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteNoFill(writer, context);
			this.WriteSolidFill(writer, context);
			this.WriteGradientFill(writer, context);
			this.WriteBlipFill(writer, context);
			this.WritePatternFill(writer, context);
			this.WriteGroupFill(writer, context);
		}
		void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(global::System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteChildren(writer, context);
		}
		public void WriteNoFill(global::System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			// Writes nothing unless noFill is the recorded kind, even when the noFill field is set
			// from an earlier child.
			if (this.fillKind != FillKind.NoFill)
			{
				return;
			}
			// The newline is written before the null check, so a matching kind with a null field
			// still produces a line break with no element.
			writer.Write("\n");
			if (this.noFill != null)
			{
				this.noFill.Write(writer, "noFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		public void WriteSolidFill(global::System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			// Same guard pattern as WriteNoFill: only the SolidFill kind reaches the write.
			if (this.fillKind != FillKind.SolidFill)
			{
				return;
			}
			writer.Write("\n");
			if (this.solidFill != null)
			{
				// Writes the stored ColorChoice3 under the element name solidFill in the drawingml
				// main namespace.
				this.solidFill.Write(writer, "solidFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		public void WriteGradientFill(global::System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (this.fillKind != FillKind.GradientFill)
			{
				return;
			}
			writer.Write("\n");
			if (this.gradientFill != null)
			{
				// The field is named gradientFill, but the element name written is gradFill, the
				// same name the constructor matches.
				this.gradientFill.Write(writer, "gradFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		public void WriteBlipFill(global::System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (this.fillKind != FillKind.BlipFill)
			{
				return;
			}
			writer.Write("\n");
			if (this.blipFill != null)
			{
				// The stored BlipFillProperties writes itself as blipFill, the name matched when
				// parsing.
				this.blipFill.Write(writer, "blipFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		public void WritePatternFill(global::System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (this.fillKind != FillKind.PatternFill)
			{
				return;
			}
			writer.Write("\n");
			if (this.patternFill != null)
			{
				// The stored pattern fill is written as pattFill, the name matched when parsing.
				this.patternFill.Write(writer, "pattFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		public void WriteGroupFill(global::System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (this.fillKind != FillKind.GroupFill)
			{
				return;
			}
			writer.Write("\n");
			if (this.groupFill != null)
			{
				// groupFill is typed by the GroupFill alias, so this write goes through the NoFill
				// type under the name grpFill.
				this.groupFill.Write(writer, "grpFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		/// <summary>
		/// Copies all six fill fields, not only the one fillKind selects. A field that was set
		/// earlier and then superseded is therefore copied too.
		/// </summary>
		public FillProperties2 CopyFields()
		{
			FillProperties2 copy = new FillProperties2();
			// Each non-null child is copied with its own type's copy method, and a null field
			// stays null in the copy.
			copy.noFill = this.noFill == null ? null : this.noFill.CloneNoFill();
			copy.solidFill = this.solidFill == null ? null : this.solidFill.CloneChoice();
			copy.gradientFill = this.gradientFill == null ? null : this.gradientFill.CloneProperties();
			copy.blipFill = this.blipFill == null ? null : this.blipFill.Duplicate();
			copy.patternFill = this.patternFill == null ? null : this.patternFill.ClonePatternFill();
			copy.groupFill = this.groupFill == null ? null : this.groupFill.Create();
			// Copying fillKind makes the copy write the same single fill child as the source.
			copy.fillKind = this.fillKind;
			return copy;
		}
		/// <summary>
		/// Clone and CloneElement both return CopyFields, so this class's clones keep their parsed
		/// fill data, unlike the three classes above.
		/// </summary>
		public IFillProperties Clone()
		{
			return this.CopyFields();
		}
		public override ElementBase CloneElement()
		{
			return this.CopyFields();
		}
	}
}
