/*
 * Reads a DrawingML path element and writes it back out as XML text. The reading constructor takes
 * five optional attributes into fields and marks each one found with a matching Specified flag. It
 * then walks the child elements and hands each recognised path command to its own typed class.
 * Each command is added to a typed list built over the shared choiceList0, and that list is what
 * writing and cloning iterate. When writing, an attribute is emitted only if it differs from the
 * ResetState default or was present in the source, and then the children are emitted in list
 * order.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Globalization;
using System;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// A projection of type CT_Path2D in the 'http://schemas.openxmlformats.org/drawingml/2006/main' namespace
	/// </summary>	
	internal partial class PathElement : ElementBase
	{
		public PathElement()
		{
		}

		/// <summary>
		/// Attributes are read first, while the reader is still on the path's start tag; the child
		/// loop below moves the reader away from it.
		/// </summary>
		public PathElement(XmlReader reader) : base(reader)
		{
			// Get attributes
			string attr;
			attr = reader.GetAttribute("w", "");
			// An empty attribute counts as absent, so the ResetState default stays and the
			// Specified flag stays false.
			if (attr != null && attr.Length > 0)
			{
				// Convert.ToInt64 throws on text that is not an integer or does not fit in a long,
				// so bad input makes the constructor fail.
				width = System.Convert.ToInt64(attr, CultureInfo.InvariantCulture);
				widthSpecified = true;
			}
			attr = reader.GetAttribute("h", "");
			if (attr != null && attr.Length > 0)
			{
				height = System.Convert.ToInt64(attr, CultureInfo.InvariantCulture);
				heightSpecified = true;
			}
			attr = reader.GetAttribute("fill", "");
			if (attr != null && attr.Length > 0)
			{
				fill = FillModeValue.Parse(attr);
				fillSpecified = true;
			}
			attr = reader.GetAttribute("stroke", "");
			if (attr != null && attr.Length > 0)
			{
				// Parsing stroke and extrusionOk is left to OnOffConverter; their defaults, set in
				// ResetState, are the parsed value of "true".
				stroke = OnOffConverter.Parse(attr);
				this.strokeSpecified = true;
			}
			attr = reader.GetAttribute("extrusionOk", "");
			if (attr != null && attr.Length > 0)
			{
				extrusionOk = OnOffConverter.Parse(attr);
				this.extrusionOkSpecified = true;
			}

			// Get child elements
			XmlReader sub = reader;
			bool found = false;
			while(!sub.EOF)
			{
				// Skip already moves the reader past a handled element to the next node, so
				// calling Read again would step over that node; the flag stops the extra Read.
				if(!found)
				{
					sub.Read();
				}
				found = false;
				// Text, whitespace and end tags are passed over, and the loop keeps going until
				// the reader reaches EOF.
				if (sub.NodeType != XmlNodeType.Element)
				{ continue; }
				// The base class gets the first chance at every element. If it reports the element
				// as handled, the element is skipped whole and the local names below are not
				// checked.
				found = this.ProcessElement(sub);
				if (found)
				{
					sub.Skip();
					continue;
				}
				// Names are compared by local name only, so the namespace prefix of a child is not
				// checked. An unknown name is neither stored nor skipped here, and the next pass
				// reads into it.
				if (sub.LocalName == @"close")
				{
					// Create element from choice 'close'
					if (closeList == null)
					{ closeList = new ChoiceList<ClosePathElement, ElementBase>(choiceList0); }
					// ReadSubtree limits the child constructor to this element, and the Read moves
					// that reader onto the element's start tag before the child parses it.
					XmlReader closeReader = sub.ReadSubtree();
					closeReader.Read();
					ClosePathElement closeElement = new ClosePathElement(closeReader);
					closeList.Add(closeElement);
				}
				else if (sub.LocalName == @"moveTo")
				{
					// Create element from choice 'moveTo'
					if (moveToList == null)
					{ moveToList = new ChoiceList<MoveToElement, ElementBase>(choiceList0); }
					XmlReader moveToReader = sub.ReadSubtree();
					moveToReader.Read();
					MoveToElement moveToElement = new MoveToElement(moveToReader);
					moveToList.Add(moveToElement);
				}
				else if (sub.LocalName == @"lnTo")
				{
					// Create element from choice 'lnTo'
					if (lnToList == null)
					{ lnToList = new ChoiceList<LineToElement, ElementBase>(choiceList0); }
					XmlReader lnToReader = sub.ReadSubtree();
					lnToReader.Read();
					LineToElement lineToElement = new LineToElement(lnToReader);
					lnToList.Add(lineToElement);
				}
				else if (sub.LocalName == @"arcTo")
				{
					// Create element from choice 'arcTo'
					if (arcToList == null)
					{ arcToList = new ChoiceList<ArcToElement, ElementBase>(choiceList0); }
					XmlReader arcToReader = sub.ReadSubtree();
					arcToReader.Read();
					ArcToElement arcToElement = new ArcToElement(arcToReader);
					arcToList.Add(arcToElement);
				}
				else if (sub.LocalName == @"quadBezTo")
				{
					// Create element from choice 'quadBezTo'
					if (quadBezToList == null)
					{ quadBezToList = new ChoiceList<QuadBezierToElement, ElementBase>(choiceList0); }
					XmlReader quadBezToReader = sub.ReadSubtree();
					quadBezToReader.Read();
					QuadBezierToElement quadBezierToElement = new QuadBezierToElement(quadBezToReader);
					quadBezToList.Add(quadBezierToElement);
				}
				else if (sub.LocalName == @"cubicBezTo")
				{
					// Create element from choice 'cubicBezTo'
					if (cubicBezToList == null)
					{ cubicBezToList = new ChoiceList<CubicBezierToElement, ElementBase>(choiceList0); }
					XmlReader cubicBezToReader = sub.ReadSubtree();
					cubicBezToReader.Read();
					CubicBezierToElement cubicBezierToElement = new CubicBezierToElement(cubicBezToReader);
					cubicBezToList.Add(cubicBezierToElement);
				}
			}
		}
		/// <summary>
		/// Provides an opportunity for type-specific initialization
		/// </summary>
		protected override void ResetState()
		{
			// Initialize default attributes
			width = System.Convert.ToInt64("0", CultureInfo.InvariantCulture);
			// These defaults must match the comparisons in WriteAttributes, because a value equal
			// to its default is written only when its Specified flag is set.
			height = System.Convert.ToInt64("0", CultureInfo.InvariantCulture);
			fill = FillModeValue.GetDefault();
			stroke = OnOffConverter.Parse("true");
			extrusionOk = OnOffConverter.Parse("true");
		}
        /// <summary>
		/// Provides an opportunity for child-specific initialization
		/// </summary>
		protected override void InitializeState()
		{
		}
		/// <summary>
		/// Allows type-specific initialization of the collections, etc.
		/// </summary>
		protected override void ClearState()
		{
			// Every command list is built over this one list, so the order in which commands are
			// added is kept in the order they are written. RegisterChoice links each type to the
			// element name that GetElementName looks up at write time.
			choiceList0 = new List<ElementBase>();
			closeList = new ChoiceList<ClosePathElement, ElementBase>(choiceList0);
			this.RegisterChoice(@"ChoiceList0", typeof(ClosePathElement), @"close");
			moveToList = new ChoiceList<MoveToElement, ElementBase>(choiceList0);
			this.RegisterChoice(@"ChoiceList0", typeof(MoveToElement), @"moveTo");
			lnToList = new ChoiceList<LineToElement, ElementBase>(choiceList0);
			this.RegisterChoice(@"ChoiceList0", typeof(LineToElement), @"lnTo");
			arcToList = new ChoiceList<ArcToElement, ElementBase>(choiceList0);
			this.RegisterChoice(@"ChoiceList0", typeof(ArcToElement), @"arcTo");
			quadBezToList = new ChoiceList<QuadBezierToElement, ElementBase>(choiceList0);
			this.RegisterChoice(@"ChoiceList0", typeof(QuadBezierToElement), @"quadBezTo");
			cubicBezToList = new ChoiceList<CubicBezierToElement, ElementBase>(choiceList0);
			this.RegisterChoice(@"ChoiceList0", typeof(CubicBezierToElement), @"cubicBezTo");
		}
		/// <summary>
		/// Write the starting element when called from a parent node
		/// </summary>
		public override void WriteElement(TextWriter w, string name, WriteContext ns, bool declareNamespaces)
		{
			this.WriteElementCore(w, name, @"http://schemas.openxmlformats.org/drawingml/2006/main", ns, declareNamespaces);
		}
        /// <summary>
		/// Write the starting element when called from a parent node
		/// </summary>
		public override void WriteElement(TextWriter w, string name, WriteContext ns)
		{
			this.WriteElementCore(w, name, @"http://schemas.openxmlformats.org/drawingml/2006/main", ns);
		}
		/// <summary>
		/// Writes the attributes for this element into the open element
		/// </summary>
		public override void WriteAttributes(TextWriter w)
		{
			// The attribute is written if the value is non-zero or was in the source. For example,
			// a source w="0" sets widthSpecified, so w="0" is written again even though it equals
			// the default. A width of 5 set without the flag is also written.
			if(width != System.Convert.ToInt64("0", CultureInfo.InvariantCulture) || widthSpecified)
			{
				w.Write(" w=\"");
                ElementBase.WriteValue(w, width);
				w.Write("\"");
			}
			if(height != System.Convert.ToInt64("0", CultureInfo.InvariantCulture) || heightSpecified)
			{
				w.Write(" h=\"");
                ElementBase.WriteValue(w, height);
				w.Write("\"");
			}
			if(FillModeValue.NotEqual(fill, FillModeValue.GetDefault()) || fillSpecified)
			{
				w.Write(" fill=\"");
                ElementBase.WriteValue(w, fill);
				w.Write("\"");
			}
			// With stroke left at its default of true and no flag set, the attribute is left out.
			// Reading stroke="true" sets the flag, so the attribute is written back.
			if(OnOffConverter.IsTrue(OnOffConverter.NotEqual(stroke, OnOffConverter.Parse("true"))) || this.strokeSpecified)
			{
				w.Write(" stroke=\"");
                ElementBase.WriteValue(w, stroke);
				w.Write("\"");
			}
			if(OnOffConverter.IsTrue(OnOffConverter.NotEqual(extrusionOk, OnOffConverter.Parse("true"))) || this.extrusionOkSpecified)
			{
				w.Write(" extrusionOk=\"");
                ElementBase.WriteValue(w, extrusionOk);
				w.Write("\"");
			}
		}
		/// <summary>
		/// Writes the child elements for this element into the open element
		/// </summary>
		public override void WriteChildren(TextWriter w, WriteContext ns)
		{
			this.WriteChildElements(w, ns);
		}
		/// <summary>
		/// Write the children elements only
		/// </summary>
		public void WriteChildElements(TextWriter w, WriteContext ns)
		{
			// A null list writes no children.
			if(choiceList0 != null)
			{
				foreach(ElementBase child in choiceList0)
				{
					// A newline is written for every entry, including null entries, which write
					// nothing else.
					w.Write("\n");
					if(child != null)
					{
                        // The element name comes from the runtime type of the child through the
                        // RegisterChoice mapping, so a child type that was never registered there
                        // has no name mapping.
                        child.Write(w, this.GetElementName(@"ChoiceList0", child.GetType()), @"http://schemas.openxmlformats.org/drawingml/2006/main", ns);
					}
				}
			}
		}
		/// <summary>
		/// Create a copy of the current object
		/// </summary>
		public PathElement CloneWithChildren()
		{
			// The attribute values and their Specified flags are copied together, so the copy
			// writes the same attributes as the original.
			PathElement retVal = new PathElement();
			retVal.width = width;
			retVal.widthSpecified = widthSpecified;
			retVal.height = height;
			retVal.heightSpecified = heightSpecified;
			retVal.fill = fill;
			retVal.fillSpecified = fillSpecified;
			retVal.stroke = stroke;
			retVal.strokeSpecified = this.strokeSpecified;
			retVal.extrusionOk = extrusionOk;
			retVal.extrusionOkSpecified = this.extrusionOkSpecified;
            // Each child is cloned in order through its own CloneElement, so the copy holds new
            // child objects in the same command sequence.
            foreach (ElementBase item in choiceList0)
            {
                retVal.choiceList0.Add(item.CloneElement());
            }
			retVal.userData = userData;
			return retVal;
		}
		public override ElementBase CloneElement()
		{
			return this.CloneWithChildren();
		}
	}
}
