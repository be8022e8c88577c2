using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
    internal partial class HueEffect : ElementBase, ICopyable, IElementWriter {
        
        public HueEffect() {
        }
        
        /// <summary>
        /// Reads hue and amt, then consumes child elements. An empty attribute counts as absent and
        /// leaves its Specified flag false.
        /// </summary>
        public HueEffect(System.Xml.XmlReader reader) : 
                base(reader) {
            string strVal;
            strVal = reader.GetAttribute("hue", "");
            if ((strVal != null)) {
                if ((strVal.Length > 0)) {
                    // hue must be integer text in invariant form. Other text throws
                    // FormatException, and values beyond the Int32 range throw OverflowException,
                    // which aborts construction.
                    hue = System.Convert.ToInt32(strVal, System.Globalization.CultureInfo.InvariantCulture);
                    hueSpecified = true;
                }
            }
            strVal = reader.GetAttribute("amt", "");
            if ((strVal != null)) {
                if ((strVal.Length > 0)) {
                    // amt is kept as the written text, e.g. "50%", without being parsed.
                    amount = System.Convert.ToString(strVal, System.Globalization.CultureInfo.InvariantCulture);
                    amountSpecified = true;
                }
            }
            System.Xml.XmlReader readerToUse = reader;
            // Read is suppressed right after Skip, because Skip has already moved to the next
            // node. Reading again would lose a sibling.
            bool skipped = false;
            while ((!(readerToUse.EOF))) {
                if ((!(skipped))) {
                    readerToUse.Read();
                }
                skipped = false;
                if ((readerToUse.NodeType != System.Xml.XmlNodeType.Element)) {
                    continue;
                }
                skipped = ProcessElement(readerToUse);
                if (skipped) {
                    readerToUse.Skip();
                }
            }
        }
        
        protected override void ResetState() {
            // The default hue is the integer 0 and the default amt is the text "0%", matching the
            // checks in WriteAttributes.
            hue = System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture);
            amount = System.Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        protected override void InitializeState() {
        }
        
        protected override void ClearState() {
        }
        
        public override void WriteElement(
                    System.IO.TextWriter A_0, 
                    string A_1, 
                    WriteContext A_2, 
                    bool A_3) {
            this.WriteElementCore(A_0, A_1, "http://schemas.openxmlformats.org/drawingml/2006/main", A_2, A_3);
        }
        
        void IElementWriter.WriteElement(
                    System.IO.TextWriter A_0, 
                    string A_1, 
                    WriteContext A_2, 
                    bool A_3) {
            this.WriteElement(A_0, A_1, A_2, A_3);
        }
        
        public override void WriteElement(
                    System.IO.TextWriter A_0, 
                    string A_1, 
                    WriteContext A_2) {
            this.WriteElementCore(A_0, A_1, "http://schemas.openxmlformats.org/drawingml/2006/main", A_2);
        }
        
        void IElementWriter.WriteElement(
                    System.IO.TextWriter A_0, 
                    string A_1, 
                    WriteContext A_2) {
            this.WriteElement(A_0, A_1, A_2);
        }
        
        public override void WriteAttributes(
                    System.IO.TextWriter A_0) {
            // hue is omitted only when it equals 0 and was not given in markup. A hue="0" read
            // from markup is written back as 0.
            if (((hue != System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture)) || hueSpecified)) {
                A_0.Write(" hue=\"");
                WriteValue(A_0, hue);
                A_0.Write("\"");
            }
            // The comparison is on exact text: an unset "0%" is omitted, but "0.0%" is written.
            if (((amount != System.Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture)) || amountSpecified)) {
                A_0.Write(" amt=\"");
                WriteValue(A_0, amount);
                A_0.Write("\"");
            }
        }
        
        void IElementWriter.WriteAttributes(
                    System.IO.TextWriter A_0) {
            this.WriteAttributes(A_0);
        }
        
        public override void WriteChildren(
                    System.IO.TextWriter A_0, 
                    WriteContext A_1) {
        }
        
        void IElementWriter.WriteChildren(
                    System.IO.TextWriter A_0, 
                    WriteContext A_1) {
            this.WriteChildren(A_0, A_1);
        }
        
        /// <summary>
        /// Copies the values with their Specified flags, so the copy writes the same attributes as
        /// this instance.
        /// </summary>
        public HueEffect Copy() {
            HueEffect copy = new HueEffect();
            copy.hue = hue;
            copy.hueSpecified = hueSpecified;
            copy.amount = amount;
            copy.amountSpecified = amountSpecified;
            return copy;
        }
        
        public ICopyable CreateCopy() {
            return Copy();
        }
        
        public override ElementBase CloneElement() {
            return Copy();
        }
    }
}
