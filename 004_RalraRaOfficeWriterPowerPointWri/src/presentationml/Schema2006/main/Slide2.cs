/*
 * Represents a PresentationML slide element: three on/off attributes (showMasterSp,
 * showMasterPhAnim, show) and the cSld, clrMapOvr, transition, timing and extLst children. The
 * reader constructor parses the attributes through OnOffConverter and records for each one whether
 * it appeared. It then walks the child elements and builds each known one from a subtree reader;
 * cSld goes to CommonSlideData, which parses its own content in the same way. Writing emits the
 * attributes that differ from their default or were read, then the children in a fixed order.
 * CloneSlide copies the attributes and flags and clones each present child.
 */
#pragma warning disable 1591

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	using System;
	using System.IO;
	using System.Xml;
	using System.Diagnostics.CodeAnalysis;
	using RalraRa.OfficeWriter.PowerPointWriter.Parser;


	internal partial class Slide2 : ElementBase
	{
		public Slide2()
		{
		}

        /// <summary>
        /// The attributes are read while the reader still sits on the slide start element. The
        /// child loop runs until EOF, so the reader should end with this element, as a subtree
        /// reader does.
        /// </summary>
        public Slide2(System.Xml.XmlReader reader)
            : base(reader)
		{
			// Each attribute is parsed only when it is present and non-empty, and only then is its
			// Specified flag set. That flag later forces the attribute out on write, even if its
			// value equals the default.
			String value = reader.GetAttribute("showMasterSp", "");
			if (value != null && value.Length > 0)
			{
				this.showMasterShapes = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(value);
				this.showMasterShapesSpecified = true;
			}
			value = reader.GetAttribute("showMasterPhAnim", "");
			if (value != null && value.Length > 0)
			{
				this.showMasterPlaceholderAnimations = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(value);
				this.showMasterPlaceholderAnimationsSpecified = true;
			}
			value = reader.GetAttribute("show", "");
			if (value != null && value.Length > 0)
			{
				this.show = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(value);
				this.showSpecified = true;
			}
			System.Xml.XmlReader current = reader;
			// Skip already leaves the reader on the next node, so skipped prevents a Read
			// immediately after it.
			bool skipped = false;
			while (!current.EOF)
			{
				if (!skipped)
				{
					current.Read();
				}
				skipped = false;
				if (current.NodeType != System.Xml.XmlNodeType.Element)
				{
					continue;
				}
				// ProcessElement decides first; when it claims an element, the whole element is
				// skipped and none of the name checks below run.
				skipped = this.ProcessElement(current);
				if (skipped)
				{
					current.Skip();
				}
				else
				{
					if (current.LocalName == "cSld")
					{
						// Each recognised child gets its own subtree reader, advanced once onto
						// the child's start tag, so its parser cannot read past that child.
						// Elements that match no name are neither parsed nor skipped, so the loop
						// goes on into their content.
						System.Xml.XmlReader subtree = current.ReadSubtree();
						subtree.Read();
						// CommonSlideData reads this subtree to its EOF, which also moves the
						// outer reader through the cSld content.
						this.commonSlideData = new CommonSlideData(subtree);
					}
					else
					{
						if (current.LocalName == "clrMapOvr")
						{
							System.Xml.XmlReader subtree = current.ReadSubtree();
							subtree.Read();
							this.colorMapOverride = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorMapOverride(subtree);
						}
						else
						{
							if (current.LocalName == "transition")
							{
								System.Xml.XmlReader subtree = current.ReadSubtree();
								subtree.Read();
								this.transition = new SlideTransition(subtree);
							}
							else
							{
								if (current.LocalName == "timing")
								{
									System.Xml.XmlReader subtree = current.ReadSubtree();
									subtree.Read();
									this.timing = new SlideTiming(subtree);
								}
								else
								{
									if (current.LocalName == "extLst")
									{
										System.Xml.XmlReader subtree = current.ReadSubtree();
										subtree.Read();
										this.extensionList = new BuildOptions(subtree);
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Each on/off attribute defaults to the value parsed from "true", which is the same value
		/// WriteAttributes compares against when deciding whether to write it.
		/// </summary>
		protected override void ResetState()
		{
			this.showMasterShapes = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("true");
			this.showMasterPlaceholderAnimations = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("true");
			this.show = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("true");
		}

		/// <summary>
		/// When this runs, WriteCommonSlide finds a non-null object and writes an empty cSld
		/// element.
		/// </summary>
		protected override void InitializeState()
		{
			this.commonSlideData = new CommonSlideData();
		}

		protected override void ClearState()
		{
		}

		public CommonSlideData CommonSlide
		{
			get
			{
				return this.commonSlideData;
			}
		}

		public override void WriteElement(System.IO.TextWriter writer, System.String elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(System.IO.TextWriter writer, System.String elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		public override void WriteAttributes(System.IO.TextWriter writer)
		{
			// An attribute is written when its value differs from the "true" default or its
			// Specified flag is set. For example, a slide read with show present has showSpecified
			// true, so show is written back even if it parsed to the default. A slide that never
			// had show and still holds the default writes nothing.
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.showMasterShapes, RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("true"))) || this.showMasterShapesSpecified)
			{
				writer.Write(" showMasterSp=\"");
				ElementBase.WriteValue(writer, (Object)this.showMasterShapes);
				writer.Write("\"");
			}
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.showMasterPlaceholderAnimations, RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("true"))) || this.showMasterPlaceholderAnimationsSpecified)
			{
				writer.Write(" showMasterPhAnim=\"");
				ElementBase.WriteValue(writer, (Object)this.showMasterPlaceholderAnimations);
				writer.Write("\"");
			}
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.show, RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("true"))) || this.showSpecified)
			{
				writer.Write(" show=\"");
				ElementBase.WriteValue(writer, (Object)this.show);
				writer.Write("\"");
			}
		}

		/// <summary>
		/// Children go out in the order cSld, clrMapOvr, transition, timing, extLst, and each is
		/// preceded by a newline even when the child is null.
		/// </summary>
		public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteCommonSlide(writer, context);
			this.WriteColorMapOverride(writer, context);
			this.WriteTransition(writer, context);
			this.WriteTiming(writer, context);
			this.WriteExtensionList(writer, context);
		}

		public void WriteCommonSlide(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (this.commonSlideData == null)
			{
			}
			else
			{
				this.commonSlideData.Write(writer, "cSld", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WriteColorMapOverride(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (this.colorMapOverride == null)
			{
			}
			else
			{
				this.colorMapOverride.Write(writer, "clrMapOvr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WriteTransition(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (this.transition == null)
			{
			}
			else
			{
				this.transition.Write(writer, "transition", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WriteTiming(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (this.timing == null)
			{
			}
			else
			{
				this.timing.Write(writer, "timing", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WriteExtensionList(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (this.extensionList == null)
			{
			}
			else
			{
				this.extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		/// <summary>
		/// The Specified flags are copied along with their values so that the copy writes the same
		/// attributes. Each present child is cloned with its own method, and null children stay
		/// null.
		/// </summary>
		public Slide2 CloneSlide()
		{
			Slide2 copy = new Slide2();
			copy.showMasterShapes = this.showMasterShapes;
			copy.showMasterShapesSpecified = this.showMasterShapesSpecified;
			copy.showMasterPlaceholderAnimations = this.showMasterPlaceholderAnimations;
			copy.showMasterPlaceholderAnimationsSpecified = this.showMasterPlaceholderAnimationsSpecified;
			copy.show = this.show;
			copy.showSpecified = this.showSpecified;
			copy.commonSlideData = this.commonSlideData == null ? null : this.commonSlideData.CloneCommonSlide();
			copy.colorMapOverride = this.colorMapOverride == null ? null : this.colorMapOverride.CloneColorMapOverride();
			copy.transition = this.transition == null ? null : this.transition.DeepClone();
			copy.timing = this.timing == null ? null : this.timing.CloneTiming();
			copy.extensionList = this.extensionList == null ? null : this.extensionList.Duplicate();
			return copy;
		}

		/// <summary>
		/// Gives callers that hold an ElementBase the typed copy from CloneSlide.
		/// </summary>
		public override ElementBase CloneElement()
		{
			return this.CloneSlide();
		}
	}
}
#pragma warning restore 1591
