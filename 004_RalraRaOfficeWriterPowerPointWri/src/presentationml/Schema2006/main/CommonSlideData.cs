/*
 * Holds the parsed content of a PresentationML cSld element: an optional name attribute plus the
 * bg, spTree, custDataLst, controls and extLst children, each kept as its own element object. The
 * reader constructor takes the attribute first, then walks the child elements, giving each known
 * one a subtree reader so that its constructor parses only that child. Writing goes through
 * ElementBase: WriteAttributes emits name, and WriteChildren emits the children in a fixed
 * sequence. CloneCommonSlide builds a new instance and clones every child that is present.
 */
#pragma warning disable 1591

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	using System;
	using System.IO;
	using System.Xml;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using RalraRa.OfficeWriter.PowerPointWriter.Parser;


	internal partial class CommonSlideData : ElementBase
	{
		public CommonSlideData()
		{
		}

        /// <summary>
        /// The reader must sit on the cSld start element, because the attribute is read before the
        /// loop advances. The loop stops only at the reader's EOF, so callers pass a subtree reader
        /// scoped to this element, as Slide2 does.
        /// </summary>
        public CommonSlideData(System.Xml.XmlReader reader)
            : base(reader)
		{
			// An absent or empty name leaves both the field and nameSpecified untouched, so
			// name="" in the input is not marked as specified.
			String value = reader.GetAttribute("name", "");
			if (value != null && value.Length > 0)
			{
				this.name = System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
				this.nameSpecified = true;
			}
			System.Xml.XmlReader current = reader;
			// Skip already leaves the reader on the following node, and a Read on the next pass
			// would step over that node, so skipped suppresses that one Read.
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
				// ProcessElement from ElementBase gets first say on every element; when it returns
				// true, the element and all of its content are dropped.
				skipped = this.ProcessElement(current);
				if (skipped)
				{
					current.Skip();
				}
				else
				{
					if (current.LocalName == "bg")
					{
						// ReadSubtree keeps the child's constructor inside this element, and the
						// extra Read moves the new reader from its initial state onto the
						// element's start tag. A later element with the same name replaces the
						// earlier object. Elements that match no name are not skipped, so the loop
						// goes on into their content.
						System.Xml.XmlReader subtree = current.ReadSubtree();
						subtree.Read();
						this.background = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.Background(subtree);
					}
					else
					{
						if (current.LocalName == "spTree")
						{
							System.Xml.XmlReader subtree = current.ReadSubtree();
							subtree.Read();
							this.shapeTree = new ShapeTree(subtree);
						}
						else
						{
							if (current.LocalName == "custDataLst")
							{
								System.Xml.XmlReader subtree = current.ReadSubtree();
								subtree.Read();
								this.customerDataList = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.CustomerDataList(subtree);
							}
							else
							{
								if (current.LocalName == "controls")
								{
									System.Xml.XmlReader subtree = current.ReadSubtree();
									subtree.Read();
									this.controls = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ControlList(subtree);
								}
								else
								{
									if (current.LocalName == "extLst")
									{
										System.Xml.XmlReader subtree = current.ReadSubtree();
										subtree.Read();
										this.extensionList = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ExtensionList(subtree);
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The empty string set here is also the value WriteAttributes compares name against.
		/// </summary>
		protected override void ResetState()
		{
			this.name = System.Convert.ToString("", System.Globalization.CultureInfo.InvariantCulture);
		}

		protected override void InitializeState()
		{
			this.shapeTree = new ShapeTree();
		}

		protected override void ClearState()
		{
		}

		public ShapeTree ShapeTree
		{
			get
			{
				return this.shapeTree;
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
			// For example, name "Title" is written because it differs from the empty default,
			// while an empty name with nameSpecified false emits no attribute.
			if (this.name != System.Convert.ToString("", System.Globalization.CultureInfo.InvariantCulture) || this.nameSpecified)
			{
				writer.Write(" name=\"");
				ElementBase.WriteValue(writer, (Object)this.name);
				writer.Write("\"");
			}
		}

		/// <summary>
		/// Children go out in the order bg, spTree, custDataLst, controls, extLst, and absent ones
		/// are left out.
		/// </summary>
		public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteBackground(writer, context);
			this.WriteShapeTree(writer, context);
			this.WriteCustomerData(writer, context);
			this.WriteControls(writer, context);
			this.WriteExtensionList(writer, context);
		}

		public void WriteBackground(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			// The newline is written even when the child is null, so every absent child still
			// leaves an empty line; the other Write methods below do the same.
			writer.Write("\n");
			if (this.background == null)
			{
			}
			else
			{
				this.background.Write(writer, "bg", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WriteShapeTree(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (this.shapeTree == null)
			{
			}
			else
			{
				this.shapeTree.Write(writer, "spTree", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WriteCustomerData(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (this.customerDataList == null)
			{
			}
			else
			{
				this.customerDataList.Write(writer, "custDataLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WriteControls(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (this.controls == null)
			{
			}
			else
			{
				this.controls.Write(writer, "controls", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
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
		/// The name and its flag are copied by assignment, each present child is cloned through its
		/// own clone method, and a null child stays null.
		/// </summary>
		public CommonSlideData CloneCommonSlide()
		{
			CommonSlideData copy = new CommonSlideData();
			copy.name = this.name;
			copy.nameSpecified = this.nameSpecified;
			copy.background = this.background == null ? null : this.background.CloneBackground();
			copy.shapeTree = this.shapeTree == null ? null : this.shapeTree.CloneShapeTree();
			copy.customerDataList = this.customerDataList == null ? null : this.customerDataList.CloneCustomerDataList();
			copy.controls = this.controls == null ? null : this.controls.Duplicate();
			copy.extensionList = this.extensionList == null ? null : this.extensionList.CloneExtensionList();
			return copy;
		}

		/// <summary>
		/// Lets code that holds an ElementBase get the typed copy from CloneCommonSlide.
		/// </summary>
		public override ElementBase CloneElement()
		{
			return this.CloneCommonSlide();
		}
	}
}
#pragma warning restore 1591
