namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    /// <summary>
    /// Blip Fill
    /// </summary>
    /// <remarks>
    /// <para>This element specifies the types of images that the generating
    /// application can use to construct the presentation. This element covers
    /// all other types of picture formats that are stored inside of the DrawingML
    /// package. An example is that raster formats are defined using this
    /// element.          </para>
    /// <para>
    /// <em>Parent Elements:</em>
    /// <ul>
    /// <li><a href="./pic.html">pic (§6.22.4) </a></li>
    /// </ul>
    /// </para>
    /// <para>
    /// <em>Child Elements:</em>
    /// 
    /// <table class="indextab" summary="child element table">
    /// <tbody>
    /// <tr>
    /// <th scope="col">Subclause</th>
    /// <th scope="col">Description</th>
    /// </tr>
    /// <tr>
    /// <td class="indextd">
    /// <a href="drawingml_topic_ID0EYVIT.htm">blip (§6.3.2.1)
    /// </a></td>
    /// <td class="indextd"> </td>
    /// </tr>
    /// <tr>
    /// <td class="indextd">
    /// <a href="GUID-0E77F0E2-668B-4C9B-9B1A-41F62D43E060.htm">srcRect (§6.3.2.4)
    /// </a></td>
    /// <td class="indextd"> Source Rectangle</td>
    /// </tr>
    /// <tr>
    /// <td class="indextd">
    /// <a href="GUID-0218CEEF-A632-4877-87A0-20F9ECA0F9DA.htm">stretch (§6.3.2.6)
    /// </a></td>
    /// <td class="indextd"> Stretch</td>
    /// </tr>
    /// <tr>
    /// <td class="indextd">
    /// <a href="drawingml_topic_ID0ETOIT.htm">tile (§6.3.2.7)
    /// </a></td>
    /// <td class="indextd"> </td>
    /// </tr>
    /// </tbody>
    /// </table>
    /// </para>
    /// </remarks>
    internal partial class BlipFill2 : ElementBase, IBlipFill, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
    {
        /// <summary>
        /// The fill mode used by this picture fill.
        /// </summary>
        internal enum FillKind
        {
            /// <summary>
            /// Tile is value zero and the field default, so a fill read without tile or stretch
            /// child still counts as tiled.
            /// </summary>
            Tile = 0,
            Stretch = 1
        }

        /// <summary>
        /// dpi (DPI Setting).
        /// </summary>
        /// <remarks>
        /// Specifies the DPI setting to be used for the picture.
        /// </remarks>
        private uint dpi = 0;
        /// <summary>
        /// dpiSpecified.
        /// </summary>
        /// <remarks>
        /// A boolean indicator to describe whether the dpi attribute was explicitly
        /// defined.
        /// </remarks>
        private bool dpiSpecified = false;
        /// <summary>
        /// rotWithShape (Rotate With Shape).
        /// </summary>
        /// <remarks>
        /// A boolean value indicating that this picture should be rotated with the
        /// shape containing it.
        /// </remarks>
        private bool? rotateWithShape = null;
        /// <summary>
        /// rotWithShapeSpecified.
        /// </summary>
        /// <remarks>
        /// A boolean indicator to describe whether the rotWithShape attribute was
        /// explicitly defined.
        /// </remarks>
        private bool rotateWithShapeSpecified = false;
        /// <summary>
        /// blip (Blip).
        /// </summary>
        /// <remarks>
        /// Specifies the details for how a picture is fill onto its containing
        /// object.
        /// </remarks>
        private Blip blip;
        /// <summary>
        /// srcRect (Source Rectangle).
        /// </summary>
        /// <remarks>
        /// Specifies the portions of the image which should be displayed for this
        /// blip fill rectangle.
        /// </remarks>
        private FillRect sourceRect;
        /// <summary>
        /// Fill.
        /// </summary>
        /// <remarks>
        /// Select the fill type for this picture fill.
        /// </remarks>
        private FillKind fillKind = FillKind.Tile;
        /// <summary>
        /// tile (Tile).
        /// </summary>
        /// <remarks>
        /// Specifies that the picture should be tiled to fill the available space.
        /// </remarks>
        private TileInfo tile;
        /// <summary>
        /// stretch (Stretch).
        /// </summary>
        /// <remarks>
        /// Specifies that the picture should be stretched to fill the available
        /// space.
        /// </remarks>
        private FillToRect stretch;

        /// <summary>
        /// Creates a fill with no attributes, no children and a fill kind of Tile.
        /// </summary>
        public BlipFill2() { }

        public BlipFill2(global::System.Xml.XmlReader reader)
            : base(reader)
        {
            // An absent or empty attribute leaves dpi at zero and not specified, so it is not
            // written back.
            string s = reader.GetAttribute("dpi", "");
            if (s != null && s.Length > 0)
            {
                // Parsing uses the invariant culture so the number reads the same on any machine;
                // a negative or non-numeric value throws here.
                this.dpi = global::System.Convert.ToUInt32(s, (global::System.IFormatProvider)global::System.Globalization.CultureInfo.InvariantCulture);
                this.dpiSpecified = true;
            }
            s = reader.GetAttribute("rotWithShape", "");
            if (s != null && s.Length > 0)
            {
                // The parsed value and its specified flag are set together, so WriteAttributes
                // writes the attribute only when the source had one.
                this.rotateWithShape = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(s);
                this.rotateWithShapeSpecified = true;
            }
            global::System.Xml.XmlReader xmlReader = reader;
            bool skipped = false;
            while (!xmlReader.EOF)
            {
                if (!skipped)
                    xmlReader.Read();
                // See the reader loop rules: after Skip the reader already stands on the next
                // node, so the Read above is passed over once.
                skipped = false;
                if (xmlReader.NodeType != global::System.Xml.XmlNodeType.Element)
                    continue;
                skipped = this.ProcessElement(xmlReader);
                if (skipped)
                {
                    xmlReader.Skip();
                    continue;
                }
                global::System.Xml.XmlReader subtree;
                // Children are matched by local name only, so the namespace prefix of a child does
                // not affect which member it fills.
                switch (xmlReader.LocalName)
                {
                    case "blip":
                        subtree = xmlReader.ReadSubtree();
                        subtree.Read();
                        blip = new Blip(subtree);
                        break;
                    case "srcRect":
                        subtree = xmlReader.ReadSubtree();
                        subtree.Read();
                        sourceRect = new FillRect(subtree);
                        break;
                    // Reading a tile or a stretch child sets the fill kind, so when both appear
                    // the last one read decides which is written out; the other member is kept but
                    // not serialized.
                    case "tile":
                        subtree = xmlReader.ReadSubtree();
                        subtree.Read();
                        tile = new TileInfo(subtree);
                        fillKind = FillKind.Tile;
                        break;
                    case "stretch":
                        subtree = xmlReader.ReadSubtree();
                        subtree.Read();
                        stretch = new FillToRect(subtree);
                        fillKind = FillKind.Stretch;
                        break;
                }
            }
        }

        #region XmlContentSerializer Overrides

        /// <summary>
        /// Clears only the specified flags, so dpi and rotWithShape keep their values but are no
        /// longer written as attributes.
        /// </summary>
        protected override void ResetState()
        {
            dpiSpecified = false;
            rotateWithShapeSpecified = false;
        }

        protected override void InitializeState() { }

        protected override void ClearState() { }

        #endregion ( XmlContentSerializer )

        /// <summary>
        /// Writes this element under the given name in the drawingml namespace.
        /// </summary>
        /// <param name="xw">The TextWriter for the xml file to write out.</param>
        /// <param name="name">This element's name </param>
        /// <param name="parentNamespaces">NamespaceStack of any previously added Namespaces.</param>
        /// <param name="declareNamespaces">Flag indicating whether this node can be written without a parent.</param>
        public override void WriteElement(global::System.IO.TextWriter xw, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext parentNamespaces, bool declareNamespaces)
        {
            this.WriteElementCore(xw, name, "http://schemas.openxmlformats.org/drawingml/2006/main", parentNamespaces, declareNamespaces);
        }

        /// <summary>
        /// The explicit interface members forward to the public overrides so the interface and the
        /// base class produce the same output.
        /// </summary>
        void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(global::System.IO.TextWriter xw, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext parentNamespaces, bool writeStandalone)
        {
            this.WriteElement(xw, name, parentNamespaces, writeStandalone);
        }

        /// <summary>
        /// Starts the serialization process.
        /// </summary>
        /// <param name="xw">The TextWriter for the xml file to write out.</param>
        /// <param name="name">This element's name </param>
        /// <param name="parentNamespaces">NamespaceStack of any previously added Namespaces.</param>
        public override void WriteElement(global::System.IO.TextWriter xw, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext parentNamespaces)
        {
            this.WriteElementCore(xw, name, "http://schemas.openxmlformats.org/drawingml/2006/main", parentNamespaces);
        }

        void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(global::System.IO.TextWriter xw, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext parentNamespaces)
        {
            this.WriteElement(xw, name, parentNamespaces);
        }

        /// <summary>
        /// Serializes the attributes for this class out to the xml file.
        /// </summary>
        /// <param name="xw">The TextWriter for the xml file to write out.</param>
        public override void WriteAttributes(global::System.IO.TextWriter xw)
        {
            // Each attribute is written only when its specified flag is set, so a value read from
            // the source round-trips and an unset one stays absent.
            if (this.dpiSpecified)
            {
                xw.Write(" dpi=\"");
                ElementBase.WriteValue(xw, (object)this.dpi);
                xw.Write("\"");
            }
            if (this.rotateWithShapeSpecified)
            {
                xw.Write(" rotWithShape=\"");
                ElementBase.WriteValue(xw, (object)this.rotateWithShape);
                xw.Write("\"");
            }
        }

        void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(global::System.IO.TextWriter xw)
        {
            this.WriteAttributes(xw);
        }

        /// <summary>
        /// Serializes the contents of this class out to the xml file by deligating
        /// to each object stored within this class.
        /// </summary>
        /// <param name="xw">The TextWriter for the xml file to write out.</param>
        /// <param name="parentNamespaces">NamespaceStack of any previously added Namespaces.</param>
        public override void WriteChildren(global::System.IO.TextWriter xw, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext parentNamespaces)
        {
            // Blip and source rectangle come before the fill mode child, matching the order the
            // schema sets for the children.
            this.WriteBlip(xw, parentNamespaces);
            this.WriteSrcRect(xw, parentNamespaces);
            this.WriteTile(xw, parentNamespaces);
            this.WriteStretch(xw, parentNamespaces);
        }

        void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(global::System.IO.TextWriter xw, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext parentNamespaces)
        {
            this.WriteChildren(xw, parentNamespaces);
        }

        /// <summary>
        /// Serializes the member <c>blip</c>.
        /// </summary>
        public void WriteBlip(global::System.IO.TextWriter xw, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext parentNamespaces)
        {
            xw.Write("\n");
            if (this.blip != null)
                this.blip.Write(xw, "blip", "http://schemas.openxmlformats.org/drawingml/2006/main", parentNamespaces);
        }

        /// <summary>
        /// Serializes the member <c>srcRect</c>.
        /// </summary>
        public void WriteSrcRect(global::System.IO.TextWriter xw, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext parentNamespaces)
        {
            xw.Write("\n");
            if (this.sourceRect != null)
                this.sourceRect.Write(xw, "srcRect", "http://schemas.openxmlformats.org/drawingml/2006/main", parentNamespaces);
        }

        /// <summary>
        /// Serializes the member <c>tile</c> when the fill is tiled.
        /// </summary>
        public void WriteTile(global::System.IO.TextWriter xw, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext parentNamespaces)
        {
            // Only the member matching the fill kind is written; the other is held but left out,
            // so the output never has both tile and stretch.
            if (this.fillKind != FillKind.Tile)
                return;
            // The line break is written only after the fill kind check passes, unlike blip and
            // srcRect which always write theirs.
            xw.Write("\n");
            if (this.tile != null)
                this.tile.Write(xw, "tile", "http://schemas.openxmlformats.org/drawingml/2006/main", parentNamespaces);
        }

        /// <summary>
        /// Serializes the member <c>stretch</c> when the fill is stretched.
        /// </summary>
        public void WriteStretch(global::System.IO.TextWriter xw, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext parentNamespaces)
        {
            if (this.fillKind != FillKind.Stretch)
                return;
            xw.Write("\n");
            if (this.stretch != null)
                this.stretch.Write(xw, "stretch", "http://schemas.openxmlformats.org/drawingml/2006/main", parentNamespaces);
        }

        #region Cloning

        /// <summary>
        /// Creates a deep copy of this object.
        /// </summary>
        /// <returns></returns>
        public BlipFill2 Clone()
        {
            // Attributes are copied only when specified; otherwise the clone keeps the constructor
            // defaults of zero and null.
            BlipFill2 picture = new BlipFill2();
            if (this.dpiSpecified)
            {
                picture.dpiSpecified = true;
                picture.dpi = this.dpi;
            }
            if (this.rotateWithShapeSpecified)
            {
                picture.rotateWithShapeSpecified = true;
                picture.rotateWithShape = this.rotateWithShape;
            }
            picture.blip = this.blip == null ? null : this.blip.CloneBlip();
            picture.sourceRect = this.sourceRect == null ? null : this.sourceRect.CloneFillRect();
            picture.tile = this.tile == null ? null : this.tile.CloneTile();
            picture.stretch = this.stretch == null ? null : this.stretch.CloneFillToRect();
            // The fill kind is copied as well as both members, so the clone writes the same tile
            // or stretch child as this instance.
            picture.fillKind = this.fillKind;
            return picture;
        }

        /// <summary>
        /// Returns a deep copy of this instance as a blip fill.
        /// </summary>
        public IBlipFill CloneFill()
        {
            return Clone();
        }

        /// <summary>
        /// Returns a deep copy of this instance as an abstract element.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return Clone();
        }
        #endregion (Cloning)
    }
}
