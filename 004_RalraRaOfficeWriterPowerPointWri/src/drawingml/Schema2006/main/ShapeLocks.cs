/*
 * Holds the eleven lock flags of a DrawingML shape and an optional extLst child. Each flag is a
 * BooleanConverter-parsed value paired with a ...Set flag recording that the attribute appeared in
 * the source XML. The reader constructor takes the attributes first, then walks the reader to its
 * end, giving elements to ProcessElement and building an ExtensionList2 from extLst.
 * WriteAttributes emits a flag when it differs from false or was set, and WriteChildren writes a
 * newline followed by the extension list. CloneShapeLocks copies every value with its Set flag and
 * clones the extension list, and CloneElement returns that copy.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	using System;
	using System.Xml;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using RalraRa.OfficeWriter.PowerPointWriter.Parser;
	
	
	/// <summary>
	/// Locking for a shape
	/// </summary>
	/// <remarks>
	/// Locking for a shape
	/// </remarks>
	/// <category>Complex Type</category>
	internal partial class ShapeLocks
		: ElementBase
	{
		public ShapeLocks() : 
				base()
		{
		}
		
		/// <summary>
		/// Attributes are read with GetAttribute while the reader still sits on the ShapeLocks
		/// start element, so they must be taken before the loop below moves the reader off it.
		/// </summary>
		public ShapeLocks(XmlReader _irdr) : 
				base(_irdr)
		{
			string attributeValue = _irdr.GetAttribute("noGrp", "");
			
			if (attributeValue != null)
			{
				// We have an attribute here
				if (attributeValue.Length > 0)
				{
					// Every attribute follows this pattern: absent or empty leaves the field at
					// its default and its Set flag false, while any non-empty text is parsed and
					// the Set flag raised, so a later write keeps the attribute even if it parsed
					// to false.
					noGroup = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(attributeValue);
					noGroupSet = true;
				}
			}
			
			attributeValue = _irdr.GetAttribute("noSelect", "");
			
			if (attributeValue != null)
			{
				// We have an attribute here
				if (attributeValue.Length > 0)
				{
					noSelect = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(attributeValue);
					noSelectSet = true;
				}
			}
			
			attributeValue = _irdr.GetAttribute("noRot", "");
			
			if (attributeValue != null)
			{
				// We have an attribute here
				if (attributeValue.Length > 0)
				{
					noRotation = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(attributeValue);
					noRotationSet = true;
				}
			}
			
			attributeValue = _irdr.GetAttribute("noChangeAspect", "");
			
			if (attributeValue != null)
			{
				// We have an attribute here
				if (attributeValue.Length > 0)
				{
					this.noChangeAspect = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(attributeValue);
					noChangeAspectSet = true;
				}
			}
			
			attributeValue = _irdr.GetAttribute("noMove", "");
			
			if (attributeValue != null)
			{
				// We have an attribute here
				if (attributeValue.Length > 0)
				{
					this.noMove = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(attributeValue);
					noMoveSet = true;
				}
			}
			
			attributeValue = _irdr.GetAttribute("noResize", "");
			
			if (attributeValue != null)
			{
				// We have an attribute here
				if (attributeValue.Length > 0)
				{
					this.noResize = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(attributeValue);
					noResizeSet = true;
				}
			}
			
			attributeValue = _irdr.GetAttribute("noEditPoints", "");
			
			if (attributeValue != null)
			{
				// We have an attribute here
				if (attributeValue.Length > 0)
				{
					this.noEditPoints = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(attributeValue);
					noEditPointsSet = true;
				}
			}
			
			attributeValue = _irdr.GetAttribute("noAdjustHandles", "");
			
			if (attributeValue != null)
			{
				// We have an attribute here
				if (attributeValue.Length > 0)
				{
					this.noAdjustHandles = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(attributeValue);
					noAdjustHandlesSet = true;
				}
			}
			
			attributeValue = _irdr.GetAttribute("noChangeArrowheads", "");
			
			if (attributeValue != null)
			{
				// We have an attribute here
				if (attributeValue.Length > 0)
				{
					this.noChangeArrowheads = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(attributeValue);
					noChangeArrowheadsSet = true;
				}
			}
			
			attributeValue = _irdr.GetAttribute("noChangeShapeType", "");
			
			if (attributeValue != null)
			{
				// We have an attribute here
				if (attributeValue.Length > 0)
				{
					this.noChangeShapeType = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(attributeValue);
					noChangeShapeTypeSet = true;
				}
			}
			
			attributeValue = _irdr.GetAttribute("noTextEdit", "");
			
			if (attributeValue != null)
			{
				// We have an attribute here
				if (attributeValue.Length > 0)
				{
					this.noTextEdit = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(attributeValue);
					noTextEditSet = true;
				}
			}
			// Same read loop as BoolValueElement: it runs until EOF, and Read is not called after
			// Skip because Skip has already left the reader on the following node.
			XmlReader current = _irdr;
			
			// the reader was already moved on by Skip.
			bool _skipped = false;
			
			while (!current.EOF)
			{
				if (!_skipped)
				{
					current.Read();
				}
				_skipped = false;
				if (current.NodeType == XmlNodeType.Element)
				{
					_skipped = ProcessElement(current);
					if (_skipped)
					{
						current.Skip();
						// Without continue, the extLst check would test the node after the skipped
						// element before ProcessElement had seen it.
						continue;
					}
					// process extLst
					if (current.LocalName == "extLst")
					{
						// ReadSubtree limits ExtensionList2 to the extLst element; consuming that
						// subtree also advances this reader to the extLst end tag, so the loop
						// does not revisit its children.
						XmlReader extLstReader = current.ReadSubtree();
						// A fresh subtree reader starts before any node, so this Read moves it
						// onto the extLst start element before it is handed on.
						extLstReader.Read();
						// If several extLst elements appear, each replaces the previous one and
						// only the last is kept.
						extensionList = new ExtensionList2(extLstReader);
					}
				}
			}
		}
		
		protected override void ResetState()
		{
			// Only the values return to false; the Set flags keep their state, so WriteAttributes
			// still emits any attribute whose Set flag is true.
			noGroup = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
			noSelect = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
			noRotation = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
			this.noChangeAspect = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
			this.noMove = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
			this.noResize = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
			this.noEditPoints = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
			this.noAdjustHandles = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
			this.noChangeArrowheads = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
			this.noChangeShapeType = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
			this.noTextEdit = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
		}
		
		protected override void InitializeState()
		{
		}
		
		protected override void ClearState()
		{
		}
		
		public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, bool declareNamespaces)
		{
			// Both overloads hand the DrawingML main namespace URI to WriteElementCore and differ
			// only in whether declareNamespaces is passed.
			WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
		
		public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context)
		{
			WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		
		/// <summary>
		/// <para>Encode properties as attributes.  Only values that were set or differ from false are written.</para>
		///  </summary>
		/// <param name="writer">stream to write to</param>
		public override void WriteAttributes(System.IO.TextWriter writer)
		{
			// A flag is written when its value is not false or when the source had the attribute.
			// For example, an untouched noGroup stays false with noGroupSet false and is omitted;
			// a source noGrp that parsed to false sets noGroupSet and is written as false; a field
			// set to true in code is written even with its Set flag false.
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(noGroup, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || noGroupSet)
			{
				writer.Write(" noGrp=\"");
				ElementBase.WriteValue(writer, (object)noGroup);
				writer.Write("\"");
			}
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(noSelect, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || noSelectSet)
			{
				writer.Write(" noSelect=\"");
				ElementBase.WriteValue(writer, (object)noSelect);
				writer.Write("\"");
			}
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(noRotation, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || noRotationSet)
			{
				writer.Write(" noRot=\"");
				ElementBase.WriteValue(writer, (object)noRotation);
				writer.Write("\"");
			}
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(this.noChangeAspect, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || noChangeAspectSet)
			{
				writer.Write(" noChangeAspect=\"");
				ElementBase.WriteValue(writer, (object)this.noChangeAspect);
				writer.Write("\"");
			}
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(this.noMove, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || noMoveSet)
			{
				writer.Write(" noMove=\"");
				ElementBase.WriteValue(writer, (object)this.noMove);
				writer.Write("\"");
			}
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(this.noResize, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || noResizeSet)
			{
				writer.Write(" noResize=\"");
				ElementBase.WriteValue(writer, (object)this.noResize);
				writer.Write("\"");
			}
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(this.noEditPoints, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || noEditPointsSet)
			{
				writer.Write(" noEditPoints=\"");
				ElementBase.WriteValue(writer, (object)this.noEditPoints);
				writer.Write("\"");
			}
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(this.noAdjustHandles, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || noAdjustHandlesSet)
			{
				writer.Write(" noAdjustHandles=\"");
				ElementBase.WriteValue(writer, (object)this.noAdjustHandles);
				writer.Write("\"");
			}
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(this.noChangeArrowheads, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || noChangeArrowheadsSet)
			{
				writer.Write(" noChangeArrowheads=\"");
				ElementBase.WriteValue(writer, (object)this.noChangeArrowheads);
				writer.Write("\"");
			}
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(this.noChangeShapeType, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || noChangeShapeTypeSet)
			{
				writer.Write(" noChangeShapeType=\"");
				ElementBase.WriteValue(writer, (object)this.noChangeShapeType);
				writer.Write("\"");
			}
			// The order of these checks fixes the attribute order in the output, whatever order
			// the source used.
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(this.noTextEdit, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || noTextEditSet)
			{
				writer.Write(" noTextEdit=\"");
				ElementBase.WriteValue(writer, (object)this.noTextEdit);
				writer.Write("\"");
			}
		}
		
		/// <summary>
		/// extLst is the only child this type writes.
		/// </summary>
		public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
		{
			WriteExtensionList(writer, context);
		}
		
		/// <summary>
		/// <para>Encode child nodes, and no attributes.</para>
		/// <para/>
		///  </summary>
		/// <param name="writer">stream to write to</param>
		///  <param name="context">context of the write</param>
		public void WriteExtensionList(System.IO.TextWriter writer, WriteContext context)
		{
			// The newline is written even when extensionList is null, so output always has it at
			// this point whether or not extLst exists.
			writer.Write("\n");
			if (extensionList != null)
			{
				// extLst is written in the DrawingML main namespace, the same one WriteElement
				// uses for ShapeLocks itself.
				extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		
		/// <summary>
		/// <para>Deep-copy object.</para>
		///  </summary>
		/// <returns>A deep copy of this element.</returns>
		public ShapeLocks CloneShapeLocks()
		{
			// Each value is copied together with its Set flag so the copy emits the same
			// attributes as the original.
			ShapeLocks copy = new ShapeLocks();
			copy.noGroup = this.noGroup;
			copy.noGroupSet = this.noGroupSet;
			copy.noSelect = this.noSelect;
			copy.noSelectSet = this.noSelectSet;
			copy.noRotation = this.noRotation;
			copy.noRotationSet = this.noRotationSet;
			copy.noChangeAspect = this.noChangeAspect;
			copy.noChangeAspectSet = this.noChangeAspectSet;
			copy.noMove = this.noMove;
			copy.noMoveSet = this.noMoveSet;
			copy.noResize = this.noResize;
			copy.noResizeSet = this.noResizeSet;
			copy.noEditPoints = this.noEditPoints;
			copy.noEditPointsSet = this.noEditPointsSet;
			copy.noAdjustHandles = this.noAdjustHandles;
			copy.noAdjustHandlesSet = this.noAdjustHandlesSet;
			copy.noChangeArrowheads = this.noChangeArrowheads;
			copy.noChangeArrowheadsSet = this.noChangeArrowheadsSet;
			copy.noChangeShapeType = this.noChangeShapeType;
			copy.noChangeShapeTypeSet = this.noChangeShapeTypeSet;
			copy.noTextEdit = this.noTextEdit;
			copy.noTextEditSet = this.noTextEditSet;
			
			// The extension list goes through its own Clone rather than being assigned, and a null
			// list stays null.
			copy.extensionList = ((extensionList == null) ? null : this.extensionList.Clone() );
			return copy;
		}
		
		/// <summary>
		/// <para>Deep-copy object.</para>
		///  </summary>
		/// <returns>A deep copy of this element.</returns>
		public override ElementBase CloneElement()
		{
			// Lets code holding an ElementBase copy a ShapeLocks without knowing its type; the
			// result is the same as CloneShapeLocks.
			return CloneShapeLocks();
		}
	}
}
