/*
 * Models the DrawingML sp3d element. The constructor first reads the z, extrusionH, contourW and
 * prstMaterial attributes, then walks the reader to build the bevelT, bevelB, extrusionClr,
 * contourClr and extLst children from subtree readers. Each attribute has a has flag that is set
 * when the attribute was present. WriteAttributes emits an attribute when its value differs from
 * the ResetState default or its flag is set, so an explicit zero survives a read and a write.
 * CloneShape, reached through both IDeepCopy.Clone and CloneElement, copies the values, the flags
 * and the children.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using BulletColorElement = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	///  Represents a sp3d element
	///  children: bevelT, bevelB, extrusionClr, contourClr, extLst
	/// </summary>
	internal partial class Shape3D : ElementBase, IDeepCopy, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
	{
		/// <summary>
		///  Default Constructor
		/// </summary>
		#region Shape3D() : default constructor
		public Shape3D()
		{
		}
		#endregion Shape3D() : default constructor

		/// <summary>
		///  Inbound Constructor that takes an System.Xml.XmlReader
		/// </summary>
		/// <param name="reader">
		///  XmlReader with the proper element to construct this class
		/// </param>
		#region Shape3D(System.Xml.XmlReader reader) : Constructor
		public Shape3D(System.Xml.XmlReader reader)
			: base(reader)
		{
			// Attributes are looked up with an empty namespace URI, which means unprefixed names.
			// An empty value is treated like an absent one and leaves both the field and its flag
			// unchanged.
			string value = reader.GetAttribute("z", "");
			if (value != null && value.Length > 0)
			{
				// z is kept as text and not parsed, so any non-empty string is accepted and later
				// written back exactly as read.
				this.zDepth = System.Convert.ToString(value, CultureInfo.InvariantCulture);
				this.hasZDepth = true;
			}
			value = reader.GetAttribute("extrusionH", "");
			if (value != null && value.Length > 0)
			{
				// Convert.ToInt64 throws FormatException on non-numeric text and OverflowException
				// outside the long range, and either exception leaves the constructor. For
				// example, extrusionH="76200" stores 76200 and sets hasExtrusionHeight.
				this.extrusionHeight = System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
				this.hasExtrusionHeight = true;
			}
			value = reader.GetAttribute("contourW", "");
			if (value != null && value.Length > 0)
			{
				this.contourWidth = System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
				this.hasContourWidth = true;
			}
			value = reader.GetAttribute("prstMaterial", "");
			if (value != null && value.Length > 0)
			{
				// MaterialType.Parse turns the text into the material value. The flag keeps the
				// attribute written even when the value equals MaterialType.GetDefault().
				this.presetMaterial = MaterialType.Parse(value);
				this.hasPresetMaterial = true;
			}
			// handled works as in the scene3d parser: after Skip the reader already sits on the
			// next node, so Read is not called again on that pass.
			bool handled = false;
			while (!reader.EOF)
			{
				if (!handled)
				{
					reader.Read();
				}
				handled = false;
				if (reader.NodeType != System.Xml.XmlNodeType.Element)
				{
					continue;
				}
				// The base class gets the first chance at each element, and claimed elements are
				// skipped whole.
				handled = this.ProcessElement(reader);
				if (handled)
				{
					reader.Skip();
					continue;
				}
				// Unmatched elements are stepped into rather than skipped, so their descendants
				// meet the same name tests. A repeated child overwrites the earlier one.
				if (reader.LocalName == "bevelT")
				{
					// The subtree reader confines the child constructor to this element, and its
					// first Read places it on the element itself.
					System.Xml.XmlReader topBevelReader = reader.ReadSubtree();
					topBevelReader.Read();
					this.topBevel = new PresetShapeExtent(topBevelReader);
					continue;
				}
				if (reader.LocalName == "bevelB")
				{
					System.Xml.XmlReader bottomBevelReader = reader.ReadSubtree();
					bottomBevelReader.Read();
					this.bottomBevel = new PresetShapeExtent(bottomBevelReader);
					continue;
				}
				if (reader.LocalName == "extrusionClr")
				{
					System.Xml.XmlReader extrusionColorReader = reader.ReadSubtree();
					extrusionColorReader.Read();
					// extrusionClr and contourClr are both parsed with the color choice type
					// aliased as BulletColorElement.
					this.extrusionColor = new BulletColorElement(extrusionColorReader);
					continue;
				}
				if (reader.LocalName == "contourClr")
				{
					System.Xml.XmlReader contourColorReader = reader.ReadSubtree();
					contourColorReader.Read();
					this.contourColor = new BulletColorElement(contourColorReader);
					continue;
				}
				if (reader.LocalName == "extLst")
				{
					System.Xml.XmlReader extensionListReader = reader.ReadSubtree();
					extensionListReader.Read();
					this.extensionList = new ExtensionList2(extensionListReader);
					continue;
				}
			}
		}
		#endregion Shape3D(System.Xml.XmlReader reader) : Constructor

		/// <summary>
		///  Sets default values for all attributes of this class
		/// </summary>
		#region protected void ResetDefaults() : Sets default values for all attributes of this class
		protected override void ResetState()
		{
			// These are the values WriteAttributes compares against: "0" for z, 0 for extrusionH
			// and contourW, and MaterialType.GetDefault() for the material. The has flags are not
			// changed here.
			this.zDepth = System.Convert.ToString("0", CultureInfo.InvariantCulture);
			this.extrusionHeight = System.Convert.ToInt64("0", CultureInfo.InvariantCulture);
			this.contourWidth = System.Convert.ToInt64("0", CultureInfo.InvariantCulture);
			this.presetMaterial = MaterialType.GetDefault();
		}
		#endregion protected void ResetDefaults() : Sets default values for all attributes of this class

		/// <summary>
		///  Sets default values for all elements of this class
		/// </summary>
		#region protected void SetElementDefaults() : Sets default values for all elements of this class
		protected override void InitializeState()
		{
		}
		#endregion protected void SetElementDefaults() : Sets default values for all elements of this class

		#region protected void ClearState() : returns void
		protected override void ClearState()
		{
		}
		#endregion protected void ClearState() : returns void

		/// <summary>
		///  Gets and sets the z attribute value
		/// </summary>
		#region public System.String ZDepth{get;set;} : Gets and sets the z attribute value
		public System.String ZDepth
		{
			// The setter does not touch hasZDepth, so assigning "0" yields no z attribute unless
			// one was read, while any other string is written.
			get { return this.zDepth; }
			set { this.zDepth = value; }
		}
		#endregion public System.String ZDepth{get;set;} : Gets and sets the z attribute value

		/// <summary>
		///  Writes schema compliant attributes
		/// </summary>
		#region public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, Boolean declareNamespace) :  returns void
		public override void WriteElement(System.IO.TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, Boolean declareNamespace)
		{
		this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespace);
		}
		#endregion public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, Boolean declareNamespace) :  returns void

		/// <summary>
		///  Writes schema compliant attributes
		/// </summary>
		#region public override void WriteElementDefault(System.IO.TextWriter writer, string elementName, WriteContext context) :  returns void
		public override void WriteElement(System.IO.TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
		this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		#endregion public override void WriteElementDefault(System.IO.TextWriter writer, string elementName, WriteContext context) :  returns void

		/// <summary>
		///  Writes the z, extrusionH, contourW and prstMaterial attributes
		///  when they differ from their defaults or were read
		/// </summary>
		#region public override void WriteAttributes(System.IO.TextWriter writer) : returns void
		public override void WriteAttributes(System.IO.TextWriter writer)
		{
			// The z test compares strings, not numbers. "0" matches the default and is omitted
			// unless hasZDepth is set, while "00" or "0.0" differ from it and are always written.
			if (this.zDepth != System.Convert.ToString("0", CultureInfo.InvariantCulture) || this.hasZDepth)
			{
				writer.Write(" z=\"");
				ElementBase.WriteValue(writer, this.zDepth);
				writer.Write("\"");
			}
			// For example, with extrusionH absent the field stays 0 and the flag stays false, so
			// nothing is written. When extrusionH="0" was read, the flag is set and extrusionH="0"
			// is written back.
			if (this.extrusionHeight != System.Convert.ToInt64("0", CultureInfo.InvariantCulture) || this.hasExtrusionHeight)
			{
				writer.Write(" extrusionH=\"");
				ElementBase.WriteValue(writer, this.extrusionHeight);
				writer.Write("\"");
			}
			if (this.contourWidth != System.Convert.ToInt64("0", CultureInfo.InvariantCulture) || this.hasContourWidth)
			{
				writer.Write(" contourW=\"");
				ElementBase.WriteValue(writer, this.contourWidth);
				writer.Write("\"");
			}
			// The material is compared with MaterialType.NotEqual against a fresh default, using
			// the same rule as the numeric attributes.
			if (MaterialType.NotEqual(this.presetMaterial, MaterialType.GetDefault()) || this.hasPresetMaterial)
			{
				writer.Write(" prstMaterial=\"");
				ElementBase.WriteValue(writer, this.presetMaterial);
				writer.Write("\"");
			}
		}
		#endregion public override void WriteAttributes(System.IO.TextWriter writer) : returns void

		/// <summary>
		/// The explicit interface member forwards to the public override, so callers through
		/// IElementWriter get the same attribute output.
		/// </summary>
		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(System.IO.TextWriter writer)
		{
			this.WriteAttributes(writer);
		}

		/// <summary>
		///  Writes schema compliant children elements
		/// </summary>
		#region public override void WriteContent(System.IO.TextWriter writer, WriteContext context) : returns void
		public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			// The order is bevelT, bevelB, extrusionClr, contourClr, extLst, and IXmlWritable is
			// the method that writes bevelT. Each call writes a newline first, even when its child
			// is null.
			this.IXmlWritable(writer, context);
			this.WriteBottomBevel(writer, context);
			this.WriteExtrusionColor(writer, context);
			this.WriteContourColor(writer, context);
			this.WriteExtensionList(writer, context);
		}
		#endregion public override void WriteContent(System.IO.TextWriter writer, WriteContext context) : returns void

		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteChildren(writer, context);
		}

		#region public void IXmlWritable(System.IO.TextWriter writer, WriteContext context) : returns void
		/// <summary>
		/// Writes the bevelT child under the DrawingML main namespace. The newline is emitted even
		/// when topBevel is null.
		/// </summary>
		public void IXmlWritable(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (this.topBevel != null)
			{
				this.topBevel.Write(writer, "bevelT", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		#endregion public void IXmlWritable(System.IO.TextWriter writer, WriteContext context) : returns void

		#region public void WriteBottomBevel(System.IO.TextWriter writer, WriteContext context) : returns void
		public void WriteBottomBevel(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (this.bottomBevel != null)
			{
				this.bottomBevel.Write(writer, "bevelB", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		#endregion public void WriteBottomBevel(System.IO.TextWriter writer, WriteContext context) : returns void

		#region public void WriteExtrusionColor(System.IO.TextWriter writer, WriteContext context) : returns void
		public void WriteExtrusionColor(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (this.extrusionColor != null)
			{
				this.extrusionColor.Write(writer, "extrusionClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		#endregion public void WriteExtrusionColor(System.IO.TextWriter writer, WriteContext context) : returns void

		#region public void WriteContourColor(System.IO.TextWriter writer, WriteContext context) : returns void
		public void WriteContourColor(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (this.contourColor != null)
			{
				this.contourColor.Write(writer, "contourClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		#endregion public void WriteContourColor(System.IO.TextWriter writer, WriteContext context) : returns void

		#region public void WriteExtensionList(System.IO.TextWriter writer, WriteContext context) : returns void
		public void WriteExtensionList(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (this.extensionList != null)
			{
				this.extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		#endregion public void WriteExtensionList(System.IO.TextWriter writer, WriteContext context) : returns void

		#region public Shape3D CloneShape() : returns Shape3D : Creates a deep copy of this instance
		public Shape3D CloneShape()
		{
			// Copying the values and their has flags together makes the copy emit exactly the same
			// attributes as the source.
			Shape3D clone = new Shape3D();
			clone.zDepth = this.zDepth;
			clone.hasZDepth = this.hasZDepth;
			clone.extrusionHeight = this.extrusionHeight;
			clone.hasExtrusionHeight = this.hasExtrusionHeight;
			clone.contourWidth = this.contourWidth;
			clone.hasContourWidth = this.hasContourWidth;
			clone.presetMaterial = this.presetMaterial;
			clone.hasPresetMaterial = this.hasPresetMaterial;
			// Each non-null child is copied with its own method (CopyExtent, Duplicate or Clone),
			// and a null child stays null.
			clone.topBevel = this.topBevel == null ? null : this.topBevel.CopyExtent();
			clone.bottomBevel = this.bottomBevel == null ? null : this.bottomBevel.CopyExtent();
			clone.extrusionColor = this.extrusionColor == null ? null : this.extrusionColor.Duplicate();
			clone.contourColor = this.contourColor == null ? null : this.contourColor.Duplicate();
			clone.extensionList = this.extensionList == null ? null : this.extensionList.Clone();
			return clone;
		}
		#endregion public Shape3D CloneShape() : returns Shape3D : Creates a deep copy of this instance

		#region IDeepCopy IDeepCopy.Clone() : Clones this instance
		/// <summary>
		/// Returns the same result as CloneShape, so IDeepCopy callers and CloneElement callers get
		/// equal copies.
		/// </summary>
		IDeepCopy IDeepCopy.Clone()
		{
			return this.CloneShape();
		}
		#endregion IDeepCopy IDeepCopy.Clone() : Clones this instance

		#region public override DrawingElement CloneBase() : Clones this instance
		/// <summary>
		/// Exposes CloneShape through the base-class signature and returns the copy as an
		/// ElementBase.
		/// </summary>
		public override ElementBase CloneElement()
		{
			return this.CloneShape();
		}
		#endregion public override DrawingElement CloneBase() : Clones this instance
	}
}
