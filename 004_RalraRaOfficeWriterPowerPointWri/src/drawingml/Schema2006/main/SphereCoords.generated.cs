/*
 * Holds the lat, lon and rev integers of a spherical rotation, and reads them from and writes them
 * to DrawingML XML. The reader constructor parses the three attributes and then runs the same node
 * loop as its parent element, though it recognizes no child element here. WriteAttributes emits
 * all three values, there are no children to write, and Duplicate copies the values together with
 * their presence flags.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;


internal partial class SphereCoords : ElementBase {
        
        public SphereCoords() {
        }
        
        public SphereCoords(System.Xml.XmlReader reader) :
                base(reader) {
            // Each attribute is parsed only when it is present and non-empty. For example,
            // lat="-1200" gives Latitude -1200 and HasLatitude true, while lat="" leaves both at
            // their defaults. Convert.ToInt32 with the invariant culture throws FormatException
            // for text such as "1.5" and OverflowException for values outside the int range.
            string tmpStr = reader.GetAttribute("lat", "");
            if (tmpStr != null) {
                if (tmpStr.Length > 0) {
                    this.Latitude = System.Convert.ToInt32(tmpStr, System.Globalization.CultureInfo.InvariantCulture);
                    this.HasLatitude = true;
                }
            }
            tmpStr = reader.GetAttribute("lon", "");
            if (tmpStr != null) {
                if (tmpStr.Length > 0) {
                    this.Longitude = System.Convert.ToInt32(tmpStr, System.Globalization.CultureInfo.InvariantCulture);
                    this.HasLongitude = true;
                }
            }
            tmpStr = reader.GetAttribute("rev", "");
            if (tmpStr != null) {
                if (tmpStr.Length > 0) {
                    this.Revolution = System.Convert.ToInt32(tmpStr, System.Globalization.CultureInfo.InvariantCulture);
                    this.HasRevolution = true;
                }
            }
            System.Xml.XmlReader localReader;
            localReader = reader;
            bool skipRead;
            skipRead = false;
            // With the subtree reader that LightRig passes in, EOF arrives at the end of rot, so
            // the loop ends there rather than running on through the rest of the document.
            // skipRead again avoids a second Read after Skip.
            while (true) {
                if (localReader.EOF) {
                    break;
                }

                if ((skipRead == false)) {
                    localReader.Read();
                }
                else {
                    skipRead = false;
                }

                if ((localReader.NodeType != System.Xml.XmlNodeType.Element)) {
                    continue;
                }

                bool toSkip;
                // Elements the base does not ask to skip are stepped through node by node, because
                // this element keeps no child data.
                toSkip = base.ProcessElement(localReader);
                if ((toSkip != false)) {
                    localReader.Skip();
                    skipRead = true;
                    continue;
                }
            }
        }
        
        protected override void ResetState() {
        }

        protected override void InitializeState() {
        }

        protected override void ClearState() {
        }

        public override void WriteElement(System.IO.TextWriter w, string name, WriteContext context, bool declareNamespaces) {
            base.WriteElementCore(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }
        
        public override void WriteElement(System.IO.TextWriter w, string name, WriteContext context) {
            base.WriteElementCore(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
        
        public override void WriteAttributes(System.IO.TextWriter w) {
            // All three attributes are written on every call, whatever the Has flags hold.
            w.Write(" lat=\"");
            WriteValue(w, Latitude);
            w.Write("\"");
            w.Write(" lon=\"");
            WriteValue(w, Longitude);
            w.Write("\"");
            w.Write(" rev=\"");
            WriteValue(w, Revolution);
            w.Write("\"");
        }

        public override void WriteChildren(System.IO.TextWriter w, WriteContext context) {
        }
        
        public SphereCoords Duplicate() {
            SphereCoords src = new SphereCoords();
            src.Latitude = this.Latitude;
            src.HasLatitude = this.HasLatitude;
            src.Longitude = this.Longitude;
            src.HasLongitude = this.HasLongitude;
            src.Revolution = this.Revolution;
            src.HasRevolution = this.HasRevolution;
            return src;
        }
        
        public override ElementBase CloneElement() {
            return Duplicate();
        }
}

}
