using System;
using System.Globalization;
using System.Xml;
using System.IO;
using WriteContext = RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;    

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// Represents a color element with an 'idx' attribute and a choice of one color child element.
	/// </summary>
	internal partial class StyleMatrixReference : ElementBase, RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.IPresentationColorChoice, IColorChoice2, IColorChoiceBase, IElementWriter
	{
		/// <summary>
		/// Initializes a new instance of the StyleMatrixReference class.
		/// </summary>
		public StyleMatrixReference()
			: base()
		{
		}
		/// <summary>
		/// Initializes a new instance of the StyleMatrixReference class from the specified XmlReader.
		/// </summary>
		/// <param name="reader">The XmlReader to load from.</param>
		public StyleMatrixReference(XmlReader reader)
			: base(reader)
		{
			// The 'idx' attribute is optional here; when it is missing or empty, index keeps its
			// default and hasIndex stays false.
			string attr = reader.GetAttribute("idx", "");
			if (attr != null && attr.Length > 0)
			{
				// Convert.ToUInt32 throws on negative or non-numeric values, so a malformed 'idx'
				// fails construction.
				index = System.Convert.ToUInt32(attr, CultureInfo.InvariantCulture);
				hasIndex = true;
			}
			XmlReader localReader = reader;
			bool readOk = false;
			while (!localReader.EOF)
			{
				if (!readOk)
					localReader.Read();
				readOk = false;
				if (localReader.NodeType != XmlNodeType.Element)
					continue;
				// Elements handled by the base class are skipped whole, and readOk keeps the loop
				// from reading past the node Skip already moved to.
				readOk = base.ProcessElement(localReader);
				if (readOk)
				{
					localReader.Skip();
					continue;
				}
				// Each recognized child sets kind, so when several color children appear, the last
				// one read decides which color is written.
				if (localReader.LocalName == "scrgbClr")
				{
					// Each color parser gets a subtree reader positioned on its element, which
					// keeps it from consuming sibling elements.
					XmlReader tmpReader = localReader.ReadSubtree();
					tmpReader.Read();
					scrgbColor = new SrgbColor2(tmpReader);
					kind = ColorKind.Scrgb;
				}
				else if (localReader.LocalName == "srgbClr")
				{
					XmlReader tmpReader = localReader.ReadSubtree();
					tmpReader.Read();
					srgbColor = new SrgbColor(tmpReader);
					kind = ColorKind.Srgb;
				}
				else if (localReader.LocalName == "hslClr")
				{
					XmlReader tmpReader = localReader.ReadSubtree();
					tmpReader.Read();
					hslColor = new HslColor(tmpReader);
					kind = ColorKind.Hsl;
				}
				else if (localReader.LocalName == "sysClr")
				{
					XmlReader tmpReader = localReader.ReadSubtree();
					tmpReader.Read();
					sysColor = new ColorTransformSet(tmpReader);
					kind = ColorKind.Sys;
				}
				else if (localReader.LocalName == "schemeClr")
				{
					XmlReader tmpReader = localReader.ReadSubtree();
					tmpReader.Read();
					schemeColor = new SchemeColor(tmpReader);
					kind = ColorKind.Scheme;
				}
				else if (localReader.LocalName == "prstClr")
				{
					XmlReader tmpReader = localReader.ReadSubtree();
					tmpReader.Read();
					presetColor = new ColorTransformsElement(tmpReader);
					kind = ColorKind.Preset;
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

		/// <summary>
		/// Writes the element to the specified TextWriter
		/// </summary>
		/// <param name="writer">The TextWriter to write this element to</param>
		/// <param name="elementName">The tag name to use for wrapping the current element</param>
		/// <param name="context">An object that gives the element insight to needed context used during serialization</param>
		/// <param name="declareNamespaces">A value indicating whether to ignore state for whether to write this element (i.e. use for 'required')</param>
		public override void WriteElement(TextWriter writer, string elementName, WriteContext context, bool declareNamespaces)
		{
			base.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context, bool isElementRequired)
		{
			((ElementBase)this).WriteElement(writer, elementName, context, isElementRequired);
		}

		/// <summary>
		/// Serializes the current object
		/// </summary>
		/// <param name="writer">The TextWriter to write output to</param>
		/// <param name="elementName">The tag name to use for wrapping the current element</param>
		/// <param name="context">An object that gives the element insight to needed context used during serialization</param>
		public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
		{
			base.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context)
		{
			((ElementBase)this).WriteElement(writer, elementName, context);
		}

		/// <summary>
		/// Writes any attributes for the current element to the specified TextWriter
		/// </summary>
		/// <param name="writer">The TextWriter to write to</param>
		public override void WriteAttributes(TextWriter writer)
		{
			// The 'idx' attribute is always written, even when hasIndex is false, so an element
			// read without 'idx' comes back out with the default index.
			writer.Write(" idx=\"");
			ElementBase.WriteValue(writer, index);
			writer.Write("\"");
		}

		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(TextWriter writer)
		{
			((ElementBase)this).WriteAttributes(writer);
		}

		/// <summary>
		/// Writes any elements for the current element to the specified TextWriter
		/// </summary>
		/// <param name="writer">The TextWriter to write any elements for the element to</param>
		/// <param name="context">An object that gives the element insight to needed context used during serialization</param>
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			// All six writers are called, but each returns at once unless kind matches, so at most
			// one color child is written.
			this.WriteScrgbColor(writer, context);
			this.WriteSrgbColor(writer, context);
			this.WriteHslColor(writer, context);
			this.WriteSysColor(writer, context);
			this.WriteSchemeColor(writer, context);
			this.WritePresetColor(writer, context);
		}

		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
		{
			((ElementBase)this).WriteChildren(writer, context);
		}

		/// <summary>
		/// Writes the 'scrgbClr' element to the specified TextWriter
		/// </summary>
		/// <param name="writer">The TextWriter to write the 'scrgbClr' element to</param>
		/// <param name="context">An object that gives the element insight to needed context used during serialization</param>
		public void WriteScrgbColor(TextWriter writer, WriteContext context)
		{
			// The newline is written only for the selected kind, before the null check, so a
			// selected kind whose color object is null still emits a blank line.
			if (kind != ColorKind.Scrgb)
				return;
			writer.Write("\n");
			if (scrgbColor == null)
				return;
			scrgbColor.Write(writer, "scrgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		/// <summary>
		/// Writes the 'srgbClr' element to the specified TextWriter
		/// </summary>
		/// <param name="writer">The TextWriter to write the 'srgbClr' element to</param>
		/// <param name="context">An object that gives the element insight to needed context used during serialization</param>
		public void WriteSrgbColor(TextWriter writer, WriteContext context)
		{
			if (kind != ColorKind.Srgb)
				return;
			writer.Write("\n");
			if (srgbColor == null)
				return;
			srgbColor.Write(writer, "srgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		/// <summary>
		/// Writes the 'hslClr' element to the specified TextWriter
		/// </summary>
		/// <param name="writer">The TextWriter to write the 'hslClr' element to</param>
		/// <param name="context">An object that gives the element insight to needed context used during serialization</param>
		public void WriteHslColor(TextWriter writer, WriteContext context)
		{
			if (kind != ColorKind.Hsl)
				return;
			writer.Write("\n");
			if (hslColor == null)
				return;
			hslColor.Write(writer, "hslClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		/// <summary>
		/// Writes the 'sysClr' element to the specified TextWriter
		/// </summary>
		/// <param name="writer">The TextWriter to write the 'sysClr' element to</param>
		/// <param name="context">An object that gives the element insight to needed context used during serialization</param>
		public void WriteSysColor(TextWriter writer, WriteContext context)
		{
			if (kind != ColorKind.Sys)
				return;
			writer.Write("\n");
			if (sysColor == null)
				return;
			sysColor.Write(writer, "sysClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		/// <summary>
		/// Writes the 'schemeClr' element to the specified TextWriter
		/// </summary>
		/// <param name="writer">The TextWriter to write the 'schemeClr' element to</param>
		/// <param name="context">An object that gives the element insight to needed context used during serialization</param>
		public void WriteSchemeColor(TextWriter writer, WriteContext context)
		{
			if (kind != ColorKind.Scheme)
				return;
			writer.Write("\n");
			if (schemeColor == null)
				return;
			schemeColor.Write(writer, "schemeClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		/// <summary>
		/// Writes the 'prstClr' element to the specified TextWriter
		/// </summary>
		/// <param name="writer">The TextWriter to write the 'prstClr' element to</param>
		/// <param name="context">An object that gives the element insight to needed context used during serialization</param>
		public void WritePresetColor(TextWriter writer, WriteContext context)
		{
			if (kind != ColorKind.Preset)
				return;
			writer.Write("\n");
			if (presetColor == null)
				return;
			presetColor.Write(writer, "prstClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		/// <summary>
		/// Initializes a new object that is a deep copy of the current instance
		/// </summary>
		/// <returns>Returns a StyleMatrixReference object that is a deep copy of the current instance</returns>
		new public StyleMatrixReference Clone()
		{
			StyleMatrixReference value = new StyleMatrixReference();
			// Every color object is copied, including those that kind does not select, so
			// switching kind on the clone keeps the other stored colors.
			value.scrgbColor = scrgbColor == null ? (SrgbColor2)null : scrgbColor.CloneTyped();
			value.srgbColor = srgbColor == null ? (SrgbColor)null : srgbColor.DeepCopy();
			value.hslColor = hslColor == null ? (HslColor)null : hslColor.DeepCopy();
			value.sysColor = sysColor == null ? (ColorTransformSet)null : sysColor.DeepClone();
			value.schemeColor = schemeColor == null ? (SchemeColor)null : schemeColor.Clone();
			value.presetColor = presetColor == null ? (ColorTransformsElement)null : presetColor.DeepCopy();
			value.index = index;
			value.hasIndex = hasIndex;
			value.kind = kind;
			return value;
		}

		global::RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.IPresentationColorChoice global::RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.IPresentationColorChoice.Clone()
		{
			return this.Clone();
		}
		IColorChoice2 IColorChoice2.Clone2()
		{
			return this.Clone();
		}
		IColorChoiceBase IColorChoiceBase.Clone2()
		{
			return this.Clone();
		}

		/// <summary>
		/// Initializes a new object that is a deep copy of the current instance
		/// </summary>
		/// <returns>Returns a StyleMatrixReference object that is a deep copy of the current instance</returns>
		public override ElementBase CloneElement()
		{
			return this.Clone();
		}
	}
}
