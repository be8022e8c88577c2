/*
 * Models the DrawingML custom geometry element and its guide lists as object trees that can be
 * parsed, written back as XML and copied. The reading constructors walk an XmlReader node by node.
 * Each element goes to ProcessElement first, and known child names are built from a subtree
 * reader. WriteElement passes the element name and the DrawingML main namespace to
 * WriteElementCore, while WriteChildren writes the child elements in a fixed order. DeepCopy
 * builds a copy of the child tree, and CloneElement and the IDeepCopy Clone both route to it.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	using System.IO;
	using System.Xml;
	using RalraRa.OfficeWriter.PowerPointWriter.Parser;

	using System.Collections.Generic;
	internal partial class GuideList : ElementBase
	{
		public GuideList()
		{
		}

		/// <summary>
		/// The loop runs until the reader reaches EOF. The handled flag stops the next pass from
		/// calling Read after Skip, because Skip has already moved the reader to the following
		/// node. Calling Read there as well would silently drop that node.
		/// </summary>
		public GuideList(XmlReader A_0) : base(A_0)
		{
			XmlReader reader = A_0;
			bool handled = false;
			while (!reader.EOF)
			{
				if (!handled)
				{
					reader.Read();
				}
				handled = false;
				// Text, whitespace and end tags are passed over here, so only elements reach
				// ProcessElement or the name checks.
				if (reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				handled = this.ProcessElement(reader);
				if (handled)
				{
					reader.Skip();
					continue;
				}
				// Elements that are neither handled nor named gd are not skipped. The next Read
				// descends into their content.
				if (reader.LocalName == "gd")
				{
					// The list is created on the first gd only, so a list with no gd children
					// keeps guides null and writes no children.
					if (this.guides == null)
					{
						this.guides = new List<GeometryGuide>();
					}
					// A subtree reader limits GeometryGuide to this gd element. The extra Read
					// moves it from its initial state onto the gd element itself.
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					GeometryGuide guide = new GeometryGuide(subtree);
					this.guides.Add(guide);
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
			// Unlike the lazy creation in the constructor, this leaves an empty list rather than
			// null.
			this.guides = new List<GeometryGuide>();
		}

		public override void WriteElement(TextWriter A_0, string A_1, WriteContext A_2, bool A_3)
		{
			this.WriteElementCore(A_0, A_1, "http://schemas.openxmlformats.org/drawingml/2006/main", A_2, A_3);
		}

		public override void WriteElement(TextWriter A_0, string A_1, WriteContext A_2)
		{
			this.WriteElementCore(A_0, A_1, "http://schemas.openxmlformats.org/drawingml/2006/main", A_2);
		}

		public override void WriteAttributes(TextWriter A_0)
		{
		}

		public override void WriteChildren(TextWriter A_0, WriteContext A_1)
		{
			this.WriteGuides(A_0, A_1);
		}

		/// <summary>
		/// A newline is written before every entry, so a null entry in the list yields only a blank
		/// line.
		/// </summary>
		public void WriteGuides(TextWriter A_0, WriteContext A_1)
		{
			if (this.guides == null)
			{
				return;
			}
			foreach (GeometryGuide guide in this.guides)
			{
				A_0.Write("\n");
				if (guide != null)
				{
					guide.Write(A_0, "gd", "http://schemas.openxmlformats.org/drawingml/2006/main", A_1);
				}
			}
		}

		/// <summary>
		/// Each guide is copied through Copy and cast back to GeometryGuide, so the new list does
		/// not share guide objects with this one.
		/// </summary>
		public GuideList DeepCopy()
		{
			GuideList copy = new GuideList();
			foreach (GeometryGuide guide in this.guides)
			{
				copy.guides.Add((GeometryGuide)guide.Copy());
			}
			return copy;
		}

		public override ElementBase CloneElement()
		{
			return this.DeepCopy();
		}
	}
}

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	using System.IO;
	using System.Xml;
	using RalraRa.OfficeWriter.PowerPointWriter.Parser;

	internal partial class CustomGeometry : ElementBase, IDeepCopy, IElementWriter
	{
		public CustomGeometry()
		{
		}

		public CustomGeometry(XmlReader A_0) : base(A_0)
		{
			XmlReader reader = A_0;
			bool handled = false;
			while (!reader.EOF)
			{
				if (!handled)
				{
					reader.Read();
				}
				handled = false;
				if (reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				handled = this.ProcessElement(reader);
				if (handled)
				{
					reader.Skip();
					continue;
				}
				// If the same child name appears more than once, the later one replaces the
				// earlier field.
				if (reader.LocalName == "avLst")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					// avLst and gdLst share the GuideList type and differ only in the field they
					// fill and the tag they are written under.
					this.adjustValues = new GuideList(subtree);
				}
				else if (reader.LocalName == "gdLst")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					this.guideList = new GuideList(subtree);
				}
				else if (reader.LocalName == "ahLst")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					this.adjustHandles = new AdjustHandleList(subtree);
				}
				else if (reader.LocalName == "cxnLst")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					this.connections = new ConnectionList(subtree);
				}
				else if (reader.LocalName == "rect")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					this.rectangle = new GeometryRectangle(subtree);
				}
				else if (reader.LocalName == "pathLst")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					this.paths = new PathList(subtree);
				}
			}
		}

		protected override void ResetState()
		{
		}

		protected override void InitializeState()
		{
			// paths starts as an empty PathList, so WritePaths emits pathLst even when no pathLst
			// was read.
			this.paths = new PathList();
		}

		protected override void ClearState()
		{
		}

		public GuideList AdjustValues
		{
			get
			{
				return this.adjustValues;
			}
			set
			{
				this.adjustValues = value;
			}
		}

		public override void WriteElement(TextWriter A_0, string A_1, WriteContext A_2, bool A_3)
		{
			this.WriteElementCore(A_0, A_1, "http://schemas.openxmlformats.org/drawingml/2006/main", A_2, A_3);
		}

		/// <summary>
		/// The explicit IElementWriter members only forward to the public overrides, so callers
		/// through the interface get the same output.
		/// </summary>
		void IElementWriter.WriteElement(TextWriter A_0, string A_1, WriteContext A_2, bool A_3)
		{
			this.WriteElement(A_0, A_1, A_2, A_3);
		}

		public override void WriteElement(TextWriter A_0, string A_1, WriteContext A_2)
		{
			this.WriteElementCore(A_0, A_1, "http://schemas.openxmlformats.org/drawingml/2006/main", A_2);
		}

		void IElementWriter.WriteElement(TextWriter A_0, string A_1, WriteContext A_2)
		{
			this.WriteElement(A_0, A_1, A_2);
		}

		public override void WriteAttributes(TextWriter A_0)
		{
		}

		void IElementWriter.WriteAttributes(TextWriter A_0)
		{
			this.WriteAttributes(A_0);
		}

		/// <summary>
		/// The call order avLst, gdLst, ahLst, cxnLst, rect, pathLst follows the DrawingML custom
		/// geometry schema sequence. Reordering these calls would produce XML that does not match
		/// that schema.
		/// </summary>
		public override void WriteChildren(TextWriter A_0, WriteContext A_1)
		{
			this.WriteAdjustValues(A_0, A_1);
			this.WriteGuideList(A_0, A_1);
			this.WriteAdjustHandles(A_0, A_1);
			this.WriteConnections(A_0, A_1);
			this.WriteRectangle(A_0, A_1);
			this.WritePaths(A_0, A_1);
		}

		void IElementWriter.WriteChildren(TextWriter A_0, WriteContext A_1)
		{
			this.WriteChildren(A_0, A_1);
		}

		/// <summary>
		/// The newline is written even when the child is null, as in each of the Write methods
		/// below.
		/// </summary>
		public void WriteAdjustValues(TextWriter A_0, WriteContext A_1)
		{
			A_0.Write("\n");
			if (this.adjustValues != null)
			{
				this.adjustValues.WriteChild(A_0, "avLst", "http://schemas.openxmlformats.org/drawingml/2006/main", A_1);
			}
		}

		public void WriteGuideList(TextWriter A_0, WriteContext A_1)
		{
			A_0.Write("\n");
			if (this.guideList != null)
			{
				this.guideList.WriteChild(A_0, "gdLst", "http://schemas.openxmlformats.org/drawingml/2006/main", A_1);
			}
		}

		public void WriteAdjustHandles(TextWriter A_0, WriteContext A_1)
		{
			A_0.Write("\n");
			if (this.adjustHandles != null)
			{
				this.adjustHandles.WriteChild(A_0, "ahLst", "http://schemas.openxmlformats.org/drawingml/2006/main", A_1);
			}
		}

		public void WriteConnections(TextWriter A_0, WriteContext A_1)
		{
			A_0.Write("\n");
			if (this.connections != null)
			{
				this.connections.WriteChild(A_0, "cxnLst", "http://schemas.openxmlformats.org/drawingml/2006/main", A_1);
			}
		}

		public void WriteRectangle(TextWriter A_0, WriteContext A_1)
		{
			A_0.Write("\n");
			if (this.rectangle != null)
			{
				this.rectangle.WriteChild(A_0, "rect", "http://schemas.openxmlformats.org/drawingml/2006/main", A_1);
			}
		}

		public void WritePaths(TextWriter A_0, WriteContext A_1)
		{
			A_0.Write("\n");
			if (this.paths != null)
			{
				this.paths.WriteChild(A_0, "pathLst", "http://schemas.openxmlformats.org/drawingml/2006/main", A_1);
			}
		}

		/// <summary>
		/// Null children stay null, and present ones are copied through each type's own copy
		/// method. These are DeepCopy, CloneChoices or CreateCopy.
		/// </summary>
		public CustomGeometry DeepCopy()
		{
			CustomGeometry copy = new CustomGeometry();
			copy.adjustValues = ((this.adjustValues == null) ? null : this.adjustValues.DeepCopy());
			copy.guideList = ((this.guideList == null) ? null : this.guideList.DeepCopy());
			copy.adjustHandles = ((this.adjustHandles == null) ? null : this.adjustHandles.CloneChoices());
			copy.connections = ((this.connections == null) ? null : this.connections.CreateCopy());
			copy.rectangle = ((this.rectangle == null) ? null : this.rectangle.DeepCopy());
			copy.paths = ((this.paths == null) ? null : this.paths.DeepCopy());
			return copy;
		}

		IDeepCopy IDeepCopy.Clone()
		{
			return this.DeepCopy();
		}

		public override ElementBase CloneElement()
		{
			return this.DeepCopy();
		}
	}
}
