/*
 * Holds the six on/off locking flags of a DrawingML graphic frame plus an optional extension list,
 * read from an XmlReader and written back as attributes and a child. Each flag has a Specified
 * field that is set only when the source attribute was present and non-empty. Writing emits a flag
 * when it is specified or not false. The constructor reads the attributes first, then walks the
 * child elements, letting the base class's ProcessElement try each one before it keeps extLst
 * itself. CloneLocks copies the flags and Specified fields and clones extLst.
 */
using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// Represents the Open XML graphic frame locking element
	/// </summary>
	internal partial class GraphicFrameLocks : ElementBase
	{
		// Attributes

		// attribute noGrp
		public OnOffConverter noGrp;
		/// <summary>
		/// True only when noGrp was read from a non-empty attribute. It makes WriteAttributes emit
		/// noGrp even when the value is false, so an explicit noGrp="0" is written back out.
		/// </summary>
		public bool noGrpSpecified = false;
		
		// attribute noDrilldown
		public OnOffConverter noDrilldown;
		public bool noDrilldownSpecified = false;
		
		// attribute noSelect
		public OnOffConverter noSelect;
		public bool noSelectSpecified = false;
		
		// attribute noChangeAspect
		public OnOffConverter noChangeAspect;
		public bool noChangeAspectSpecified = false;
		
		// attribute noMove
		public OnOffConverter noMove;
		public bool noMoveSpecified = false;
		
		// attribute noResize
		public OnOffConverter noResize;
		public bool noResizeSpecified = false;
		
		// Elements

		// element extLst
		private ExtensionList2 extLst;

		public GraphicFrameLocks() : base() {}
		
		public GraphicFrameLocks( XmlReader r ) : base(r)
		{
			// Attributes are read before the child loop moves the reader off the start tag. A
			// missing attribute gives null, and an empty value is treated the same way, so neither
			// the field nor its Specified flag changes.
			string value = r.GetAttribute("noGrp", "");
			if( value != null && value.Length > 0 )
			{
				this.noGrp = OnOffConverter.Parse( value );
				noGrpSpecified = true;
			}
			value = r.GetAttribute("noDrilldown", "");
			if( value != null && value.Length > 0 )
			{
				this.noDrilldown = OnOffConverter.Parse( value );
				noDrilldownSpecified = true;
			}
			value = r.GetAttribute("noSelect", "");
			if( value != null && value.Length > 0 )
			{
				this.noSelect = OnOffConverter.Parse( value );
				noSelectSpecified = true;
			}
			value = r.GetAttribute("noChangeAspect", "");
			if( value != null && value.Length > 0 )
			{
				this.noChangeAspect = OnOffConverter.Parse( value );
				noChangeAspectSpecified = true;
			}
			value = r.GetAttribute("noMove", "");
			if( value != null && value.Length > 0 )
			{
				this.noMove = OnOffConverter.Parse( value );
				noMoveSpecified = true;
			}
			value = r.GetAttribute("noResize", "");
			if( value != null && value.Length > 0 )
			{
				this.noResize = OnOffConverter.Parse( value );
				noResizeSpecified = true;
			}
			bool handled = false;
			while(!r.EOF)
			{
				if (!handled) { r.Read(); }
				handled = false;
				if (r.NodeType != XmlNodeType.Element) continue;

				// Elements the base class claims are skipped whole. Of the rest only extLst is
				// kept, and any other unhandled element is read into on the next pass.
				handled = ProcessElement(r);
				if (handled) r.Skip();
				else if (r.LocalName=="extLst")
				{
					// The subtree reader limits ExtensionList2 to the extLst element, and the
					// first Read puts it on the extLst start tag before parsing.
					XmlReader child = r.ReadSubtree();
					child.Read();
					this.extLst = new ExtensionList2(child);
				}
			}
		}

		protected override void ResetState()
		{
			// Sets every flag to false but leaves the Specified fields and extLst as they are.
			noGrp = OnOffConverter.Parse("false");
			noDrilldown = OnOffConverter.Parse("false");
			noSelect = OnOffConverter.Parse("false");
			noChangeAspect = OnOffConverter.Parse("false");
			noMove = OnOffConverter.Parse("false");
			noResize = OnOffConverter.Parse("false");
		}

		protected override void InitializeState()
		{
		}

		protected override void ClearState()
		{
		}

		public override void WriteElement(TextWriter w, string name, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(TextWriter w, string name, WriteContext context)
		{
			WriteElementCore(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		public override void WriteAttributes(TextWriter w)
		{
			// Written when the value is not false or was present in the input. For example, noMove
			// parsed from "1" sets noMoveSpecified and is written, while an absent attribute left
			// at false writes nothing.
			if( OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.noGrp, OnOffConverter.Parse("false"))) || noGrpSpecified )
			{
				w.Write(" noGrp=\"");
				WriteValue(w, this.noGrp);
				w.Write("\"");
			}
			if( OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.noDrilldown, OnOffConverter.Parse("false"))) || noDrilldownSpecified )
			{
				w.Write(" noDrilldown=\"");
				WriteValue(w, this.noDrilldown);
				w.Write("\"");
			}
			if( OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.noSelect, OnOffConverter.Parse("false"))) || noSelectSpecified )
			{
				w.Write(" noSelect=\"");
				WriteValue(w, this.noSelect);
				w.Write("\"");
			}
			if( OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.noChangeAspect, OnOffConverter.Parse("false"))) || noChangeAspectSpecified )
			{
				w.Write(" noChangeAspect=\"");
				WriteValue(w, this.noChangeAspect);
				w.Write("\"");
			}
			if( OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.noMove, OnOffConverter.Parse("false"))) || noMoveSpecified )
			{
				w.Write(" noMove=\"");
				WriteValue(w, this.noMove);
				w.Write("\"");
			}
			if( OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.noResize, OnOffConverter.Parse("false"))) || noResizeSpecified )
			{
				w.Write(" noResize=\"");
				WriteValue(w, this.noResize);
				w.Write("\"");
			}
		}

		public override void WriteChildren(TextWriter w, WriteContext context)
		{
			WriteExtensions(w, context);
		}

		public void WriteExtensions(TextWriter w, WriteContext context)
		{
			// The newline is written whether or not extLst is present.
			w.Write("\n");

			if( extLst != null ) {
				extLst.Write(w, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context );
			}
		}

		public GraphicFrameLocks CloneLocks()
		{
			GraphicFrameLocks clone = new GraphicFrameLocks();

			clone.noGrp = this.noGrp;
			clone.noGrpSpecified = this.noGrpSpecified;
		
			clone.noDrilldown = this.noDrilldown;
			clone.noDrilldownSpecified = this.noDrilldownSpecified;
		
			clone.noSelect = this.noSelect;
			clone.noSelectSpecified = this.noSelectSpecified;
		
			clone.noChangeAspect = this.noChangeAspect;
			clone.noChangeAspectSpecified = this.noChangeAspectSpecified;
		
			clone.noMove = this.noMove;
			clone.noMoveSpecified = this.noMoveSpecified;
		
			clone.noResize = this.noResize;
			clone.noResizeSpecified = this.noResizeSpecified;

			// The clone gets the result of CloneExtensions instead of the same reference, and a
			// null list stays null.
			clone.extLst = extLst != null ? this.extLst.CloneExtensions() : null;

			return clone;
		}

		public override ElementBase CloneElement()
		{
			return CloneLocks();
		}
	}
}
