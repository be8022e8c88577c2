using System;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	#region Class ColorChoice4

	internal partial class ColorChoice4 : ElementBase, ICopyable, IElementWriter
	{
		#region Contructors

		/// <summary>
        /// ColorChoice4 Constructor
		/// </summary>
        public ColorChoice4() : base() { }

		/// <summary>
        /// ColorChoice4 Constructor
		/// </summary>
		/// <param name="reader">XmlReader to load from</param>
        public ColorChoice4(XmlReader reader) : base(reader)
		{
            // The reader is positioned on this element's start tag on entry; the loop walks its
            // children until the reader reaches end of input.
            System.Xml.XmlReader r = reader;
            Boolean propertyHandled = false;
            while (r.EOF == false)
            {
                // After a child is consumed by Skip the reader already stands on the next node, so
                // reading again here would pass over a sibling.
                if (propertyHandled == false)
                    r.Read();
                propertyHandled = false;
                // Text, whitespace, comments and end tags carry no colour data and are passed
                // over.
                if (r.NodeType != System.Xml.XmlNodeType.Element)
                    continue;

                // Anything the base type recognises is consumed by it and skipped, so a
                // base-handled name never reaches the colour switch below.
                propertyHandled = base.ProcessElement(r);
                if (propertyHandled == true)
                {
                    r.Skip();
                    continue;
                }

                // Unknown element names match no case and are not skipped; the next Read steps
                // into them, so their descendants are also offered to this switch.
                switch (r.LocalName)
                {
                    // Each colour child is read through its own subtree reader so the child parser
                    // cannot read past its end tag. When several colour children appear, each sets
                    // its own field, but the kind is that of the last one read.
                    case "scrgbClr":
                    {
                        // A subtree reader starts before its root node; this Read moves it onto
                        // the child's start tag, which the child constructor expects.
                        System.Xml.XmlReader sr = r.ReadSubtree();
                        sr.Read();
                        scRgbColor = new SrgbColor2(sr);
                        // The kind recorded here decides which single field is written back; the
                        // other fields are kept but ignored on output.
                        colorKind = ColorChoice4.ColorKind.ScRgb;
                    }
                    break;
                
                    case "srgbClr":
                    {
                        System.Xml.XmlReader sr = r.ReadSubtree();
                        sr.Read();
                        srgbColor = new ColorTransform(sr);
                        colorKind = ColorChoice4.ColorKind.Srgb;
                    }
                    break;
                
                    case "hslClr":
                    {
                        System.Xml.XmlReader sr = r.ReadSubtree();
                        sr.Read();
                        hslColor = new HslColorTransform(sr);
                        colorKind = ColorChoice4.ColorKind.Hsl;
                    }
                    break;
                
                    case "schemeClr":
                    {
                        System.Xml.XmlReader sr = r.ReadSubtree();
                        sr.Read();
                        schemeColor = new SchemeColor(sr);
                        colorKind = ColorChoice4.ColorKind.Scheme;
                    }
                    break;
                
                    case "prstClr":
                    {
                        System.Xml.XmlReader sr = r.ReadSubtree();
                        sr.Read();
                        presetColor = new PresetColor(sr);
                        colorKind = ColorChoice4.ColorKind.Preset;
                    }
                    break;
                
                    case "sysClr":
                    {
                        System.Xml.XmlReader sr = r.ReadSubtree();
                        sr.Read();
                        systemColor = new SystemColor(sr);
                        colorKind = ColorChoice4.ColorKind.SystemColor;
                    }
                    break;
                }
            }
            return;
		}

		#endregion

		#region Methods

        protected override void ResetState()
        {
            return;
        }

        protected override void InitializeState()
        {
            return;
        }

        protected override void ClearState()
        {
            return;
        }

		/// <summary>
		/// Write the contents of the current ColorChoice4 to the data stream
		/// </summary>
		/// <param name="writer">TextWriter reresenting the data stream to write to.</param>
		/// <param name="name">The current property name to write with.</param>
		/// <param name="context">OOXVersion to target for output</param>
		public override void WriteElement(TextWriter writer, String name, WriteContext context, Boolean declareNamespaces) 
		{
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

        void IElementWriter.WriteElement(TextWriter writer, String name, WriteContext ver, Boolean bWriteTag)
        {
            this.WriteElement(writer, name, ver, bWriteTag);
        }

		/// <summary>
		/// Write the contents of the current ColorChoice4 to the data stream within an outer parent element
		/// </summary>
		/// <param name="writer">TextWriter reresenting the data stream to write to.</param>
		/// <param name="name">The name of the outer parent element of the current property.</param>
		/// <param name="context">OOXVersion to target for output</param>
		public override void WriteElement(TextWriter writer, String name, WriteContext context)
		{
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

        void IElementWriter.WriteElement(TextWriter writer, String name, WriteContext ver)
        {
            this.WriteElement(writer, name, ver);
        }

        public override void WriteAttributes(TextWriter writer)
		{
            return;
		}

        void IElementWriter.WriteAttributes(TextWriter writer)
        {
            this.WriteAttributes(writer);
        }
        /// <summary>
		/// Write the contents of the current instance
		/// </summary>
		/// <param name="writer">TextWriter reresenting the data stream to write to.</param>
		/// <param name="context">Target OOXVersion for output</param>
		public override void WriteChildren(TextWriter writer, WriteContext context) 
		{
            // All six writers are called, but each writes only when its kind matches, so at most
            // one colour element is emitted. The call order sets no output order.
            this.WriteScRgb(writer, context);
			this.WriteSrgb(writer, context);
            this.WriteHsl(writer, context);
			this.WriteSystem(writer, context);
			this.WriteScheme(writer, context);
			this.WritePreset(writer, context);
        }

        void IElementWriter.WriteChildren(TextWriter writer, WriteContext ver) 
		{
            this.WriteChildren(writer, ver);
		}
		/// <summary>
		/// Write the children of the current instance
		/// </summary>
		/// <param name="writer">TextWriter reresenting the data stream to write to.</param>
		/// <param name="ver">Target OOXVersion for output</param>
        public void WriteScRgb(TextWriter writer, WriteContext ver) 
		{
	        // The newline is written whenever the kind matches, even when the field is null, so a
	        // kind with no value yields an empty line and no element.
	        if (colorKind == ColorChoice4.ColorKind.ScRgb)
			{
			    writer.Write("\n");
		        if (scRgbColor != null)
		        {
		            scRgbColor.Write(writer, "scrgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", ver);
		        }
			}
		}

		/// <summary>
		/// Write the children of the current instance
		/// </summary>
		/// <param name="writer">TextWriter reresenting the data stream to write to.</param>
		/// <param name="ver">Target OOXVersion for output</param>
        public void WriteSrgb(TextWriter writer, WriteContext ver) 
		{
	        if (colorKind == ColorChoice4.ColorKind.Srgb)
			{
			    writer.Write("\n");
		        if (srgbColor != null)
		        {
		            srgbColor.Write(writer, "srgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", ver);
		        }
			}
		}

		/// <summary>
		/// Write the children of the current instance
		/// </summary>
		/// <param name="writer">TextWriter reresenting the data stream to write to.</param>
		/// <param name="ver">Target OOXVersion for output</param>
        public void WriteHsl(TextWriter writer, WriteContext ver) 
		{
	        if (colorKind == ColorChoice4.ColorKind.Hsl)
			{
			    writer.Write("\n");
		        if (hslColor != null)
		        {
		            hslColor.Write(writer, "hslClr", "http://schemas.openxmlformats.org/drawingml/2006/main", ver);
		        }
			}
		}

		/// <summary>
		/// Write the children of the current instance
		/// </summary>
		/// <param name="writer">TextWriter reresenting the data stream to write to.</param>
		/// <param name="ver">Target OOXVersion for output</param>
        public void WriteSystem(TextWriter writer, WriteContext ver) 
		{
	        if (colorKind == ColorChoice4.ColorKind.SystemColor)
			{
			    writer.Write("\n");
		        if (systemColor != null)
		        {
		            systemColor.Write(writer, "sysClr", "http://schemas.openxmlformats.org/drawingml/2006/main", ver);
		        }
			}
		}

		/// <summary>
		/// Write the children of the current instance
		/// </summary>
		/// <param name="writer">TextWriter reresenting the data stream to write to.</param>
		/// <param name="ver">Target OOXVersion for output</param>
        public void WriteScheme(TextWriter writer, WriteContext ver) 
		{
	        if (colorKind == ColorChoice4.ColorKind.Scheme)
			{
			    writer.Write("\n");
		        if (schemeColor != null)
		        {
		            schemeColor.Write(writer, "schemeClr", "http://schemas.openxmlformats.org/drawingml/2006/main", ver);
		        }
			}
		}

		/// <summary>
		/// Write the children of the current instance
		/// </summary>
		/// <param name="writer">TextWriter reresenting the data stream to write to.</param>
		/// <param name="ver">Target OOXVersion for output</param>
        public void WritePreset(TextWriter writer, WriteContext ver) 
		{
	        if (colorKind == ColorChoice4.ColorKind.Preset)
			{
			    writer.Write("\n");
		        if (presetColor != null)
		        {
		            presetColor.Write(writer, "prstClr", "http://schemas.openxmlformats.org/drawingml/2006/main", ver);
		        }
			}
		}


		/// <summary>
		/// Returns a duplicate of the current instance
		/// </summary>
		/// <returns>A duplicate of the current ColorChoice4 instance</returns>
        public ColorChoice4 CloneColor()
		{
			// A new instance is built with the default constructor rather than from XML, and each
			// field is then set explicitly.
			ColorChoice4 copy = new ColorChoice4();
			
	        // Every field is copied, including those of kinds not selected, so the copy keeps the
	        // same values and writes the same output as the source.
	        copy.srgbColor = this.srgbColor == null ? null : srgbColor.Clone();
	        copy.hslColor = this.hslColor == null ? null : hslColor.CloneTransform();
	        copy.systemColor = this.systemColor == null ? null : systemColor.DeepCopy();
	        copy.schemeColor = this.schemeColor == null ? null : schemeColor.DeepCopy();
	        copy.presetColor = this.presetColor == null ? null : presetColor.DeepCopy();
	        copy.scRgbColor = this.scRgbColor == null ? null : scRgbColor.CloneDeep();
	        // The kind is copied last, as a plain value, so the copy writes the same single colour
	        // as the source.
	        copy.colorKind = this.colorKind;
	        return copy;
		}

		/// <summary>
		/// Returns a duplicate of the current instance (ICopyable)
		/// </summary>
		/// <returns>A duplicate of the current ColorChoice4 instance (ICopyable)</returns>
        ICopyable ICopyable.Copy()
		{
		    // Both copy entry points share CloneColor so that every copy takes the same path.
		    return this.CloneColor();
		}

		/// <summary>
		/// Returns a duplicate of the current instance (DrawingElement)
		/// </summary>
		/// <returns>A duplicate of the current ColorChoice4 instance (DrawingElement)</returns>
        public override ElementBase CloneElement()
		{
            return this.CloneColor();
		}

		#endregion
	}

	#endregion
}
