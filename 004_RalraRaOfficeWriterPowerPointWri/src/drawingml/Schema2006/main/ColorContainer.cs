using System;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	#region Class ColorContainer

	internal partial class ColorContainer : ElementBase, ICopyable, IElementWriter
	{
		#region Contructors

		/// <summary>
        /// ColorContainer Constructor
		/// </summary>
        public ColorContainer() : base() { }

		/// <summary>
        /// ColorContainer Constructor
		/// </summary>
		/// <param name="reader">XmlReader to load from</param>
        public ColorContainer(XmlReader reader) : base(reader)
		{
            // The reader is positioned on this element's start tag; its children are read until
            // the reader reaches end of input.
            System.Xml.XmlReader r = reader;
            Boolean propertyHandled = false;
            while (r.EOF == false)
            {
                // After Skip the reader already stands on the next node, so a second Read here
                // would lose a sibling.
                if (propertyHandled == false)
                    r.Read();
                propertyHandled = false;
                if (r.NodeType != System.Xml.XmlNodeType.Element)
                    continue;

                // Elements the base type handles are consumed there and never reach the switch
                // below.
                propertyHandled = base.ProcessElement(r);
                if (propertyHandled == true)
                {
                    r.Skip();
                    continue;
                }

                // Only "cont" is read. Other element names are not skipped; the next Read steps
                // into them, so a nested "cont" is still picked up, and a later one replaces an
                // earlier one.
                switch (r.LocalName)
                {
                    case "cont":
                    {
                        // The subtree reader stops the container parser at the end tag of "cont";
                        // the following Read places it on the start tag.
                        System.Xml.XmlReader sr = r.ReadSubtree();
                        sr.Read();
                        transform = new EffectContainer(sr);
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

		/// <summary>
        /// ColorContainer Initializer
		/// </summary>
        protected override void InitializeState()
        {
            // A new default instance gets an empty effect container, so it writes a "cont" child
            // even before anything is added to it.
            transform = new EffectContainer();
            return;
        }

        protected override void ClearState()
        {
            return;
        }

		/// <summary>
		/// Write the contents of the current ColorContainer to the data stream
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
		/// Write the contents of the current ColorContainer to the data stream within an outer parent element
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
			this.WriteTransforms(writer, context);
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
        public void WriteTransforms(TextWriter writer, WriteContext ver) 
		{
		    // The newline is written even when the transform is null; in that case no "cont"
		    // element follows it.
		    writer.Write("\n");
	        if (transform != null)
	        {
	            transform.Write(writer, "cont", "http://schemas.openxmlformats.org/drawingml/2006/main", ver);
	        }
		}


		/// <summary>
		/// Returns a duplicate of the current instance
		/// </summary>
		/// <returns>A duplicate of the current ColorContainer instance</returns>
        public ColorContainer CloneContainer()
		{
			ColorContainer copy = new ColorContainer();
			
	        // A null transform stays null in the copy, so the copy writes no "cont" element rather
	        // than the default empty one.
	        copy.transform = transform == null ? null : transform.Clone();
	        return copy;
		}

		/// <summary>
		/// Returns a duplicate of the current instance (ICopyable)
		/// </summary>
		/// <returns>A duplicate of the current ColorContainer instance (ICopyable)</returns>
        ICopyable ICopyable.Copy()
		{
		    return this.CloneContainer();
		}

		/// <summary>
		/// Returns a duplicate of the current instance (DrawingElement)
		/// </summary>
		/// <returns>A duplicate of the current ColorContainer instance (DrawingElement)</returns>
        public override ElementBase CloneElement()
		{
            return this.CloneContainer();
		}

		#endregion
	}

	#endregion
}
