/*
 * Represents a PresentationML element that holds one of five typed value children: boolVal,
 * intVal, fltVal, strVal or clrVal. The reader constructor dispatches on each child's local name,
 * gives it a subtree reader and its own parser class, and records the type in ValueKind. When
 * writing, WriteChildren calls all five writers, and ValueKind decides which one produces output.
 * CopyValue copies each child through that child's own copy method.
 */
using System;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;


namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	internal partial class ValueChoice : ElementBase
	{
		public ValueChoice() {}
		
		
		public ValueChoice(XmlReader reader) : base(reader)
		{
			XmlReader current = reader;
			bool skipped = false;
			while (!current.EOF)
			{
				if (!skipped)
				{
					// An element that nobody recognises is neither skipped nor parsed, so this
					// Read steps into its content, and value elements nested inside it are picked
					// up as well.
					current.Read();
				}
				skipped = false;
				// Text, whitespace and end-element nodes are passed over, and only start elements
				// reach the dispatch below.
				if (current.NodeType != System.Xml.XmlNodeType.Element)
				{
					continue;
				}
				// The base class gets the first look at each element; when it claims one, the
				// whole element is skipped and the name checks below do not run.
				skipped = this.ProcessElement(current);
				if (skipped)
				{
					current.Skip();
				}
				else if (current.LocalName == "boolVal")
				{
					// ReadSubtree limits the child parser to this element, and the extra Read
					// moves that reader from its initial state onto the start tag so the child
					// constructor can read the val attribute. Only the local name is compared, so
					// the namespace is not checked.
					System.Xml.XmlReader boolReader = current.ReadSubtree();
					boolReader.Read();
					this.BoolVal = new BoolValue(boolReader);
					// Each branch overwrites ValueKind, so if several value children appear the
					// last one wins, while fields set by earlier children stay filled.
					this.ValueKind = ValueKind2.Bool;
				}
				else if (current.LocalName == "intVal")
				{
					System.Xml.XmlReader intReader = current.ReadSubtree();
					intReader.Read();
					this.IntVal = new IntValue(intReader);
					this.ValueKind = ValueKind2.Int;
				}
				else if (current.LocalName == "fltVal")
				{
					System.Xml.XmlReader floatReader = current.ReadSubtree();
					floatReader.Read();
					this.FloatVal = new FloatValue(floatReader);
					this.ValueKind = ValueKind2.Float;
				}
				else if (current.LocalName == "strVal")
				{
					System.Xml.XmlReader stringReader = current.ReadSubtree();
					stringReader.Read();
					this.StringVal = new ValueElement(stringReader);
					this.ValueKind = ValueKind2.String;
				}
				else if (current.LocalName == "clrVal")
				{
					System.Xml.XmlReader colorReader = current.ReadSubtree();
					colorReader.Read();
					// The colour child is parsed by the DrawingML ColorChoice2 type rather than a
					// presentationml class.
					this.ColorVal = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2(colorReader);
					this.ValueKind = ValueKind2.Color;
				}
			}
		}
		
		
		protected override void ResetState() {}
		
		
		protected override void InitializeState() {}
		
		
		protected override void ClearState() {}
		
		
		public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}
		
		
		public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
		
		
		public override void WriteAttributes(System.IO.TextWriter writer) {}
		
		
		public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			// Each writer returns at once unless ValueKind names its own type, so at most one
			// child is written even though all five are called.
			this.WriteBoolVal(writer, context);
			this.WriteIntVal(writer, context);
			this.WriteFloatVal(writer, context);
			this.WriteStringVal(writer, context);
			this.WriteColorVal(writer, context);
		}
		
		
		public void WriteBoolVal(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (this.ValueKind != ValueKind2.Bool)
			{
				return;
			}
			// The line break is written as soon as the kind matches, even when BoolVal is null, so
			// a null child leaves only a newline in the output.
			writer.Write("\n");
			if (this.BoolVal != null)
			{
				this.BoolVal.Write(writer, "boolVal", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}
		
		
		public void WriteIntVal(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (this.ValueKind != ValueKind2.Int)
			{
				return;
			}
			// As with the other value writers, a null IntVal with a matching kind still writes the
			// newline.
			writer.Write("\n");
			if (this.IntVal != null)
			{
				this.IntVal.Write(writer, "intVal", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}
		
		
		public void WriteFloatVal(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (this.ValueKind != ValueKind2.Float)
			{
				return;
			}
			writer.Write("\n");
			if (this.FloatVal != null)
			{
				this.FloatVal.Write(writer, "fltVal", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}
		
		
		public void WriteStringVal(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (this.ValueKind != ValueKind2.String)
			{
				return;
			}
			writer.Write("\n");
			if (this.StringVal != null)
			{
				this.StringVal.Write(writer, "strVal", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}
		
		
		public void WriteColorVal(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (this.ValueKind != ValueKind2.Color)
			{
				return;
			}
			writer.Write("\n");
			if (this.ColorVal != null)
			{
				this.ColorVal.Write(writer, "clrVal", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}
		
		
		public ValueChoice CopyValue()
		{
			// Null children stay null, and ValueKind is copied as it is, so the copy writes the
			// same child that the original would.
			ValueChoice a = new ValueChoice();
			a.BoolVal = ((this.BoolVal == null) ? null : this.BoolVal.CopyBool());
			a.IntVal = ((this.IntVal == null) ? null : this.IntVal.CopyInt());
			a.FloatVal = ((this.FloatVal == null) ? null : this.FloatVal.CopyFloat());
			a.StringVal = ((this.StringVal == null) ? null : this.StringVal.CloneValue());
			a.ColorVal = ((this.ColorVal == null) ? null : this.ColorVal.Duplicate());
			a.ValueKind = this.ValueKind;
			return a;
		}
		
		
		public override ElementBase CloneElement()
		{
			return this.CopyValue();
		}
	}
}
