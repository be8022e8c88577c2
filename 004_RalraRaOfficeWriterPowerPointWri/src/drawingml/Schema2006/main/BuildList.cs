/*
 * Holds the build settings of a graphic as a choice between a diagram build (bldDgm) and a chart
 * build (bldChart), with BuildType recording which one applies. The parsing constructor sets
 * BuildType to the kind of whichever of the two it parsed last. The writers emit only the child
 * whose kind matches BuildType. CreateCopy carries over both children and BuildType, so a copy
 * writes the same choice.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Web;
    using System.Xml;
    using System.Xml.XPath;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;

    /// <summary>
    /// Build settings of a graphic, either as a diagram build or as a chart build.
    /// </summary>
    internal partial class BuildList : ElementBase {
        /// <summary>
        /// Required default constructor
        /// </summary>
        public BuildList() { }

        /// <summary>
        /// Parsing constructor
        /// </summary>
        public BuildList(XmlReader source) : base(source) {
            #region Parse code
            // The skipped flag stops an extra Read() after Skip(), which has already moved the
            // reader to the next node.
            XmlReader reader = source;
            bool skipped = false;
            while (!reader.EOF) {
                if (!skipped) {
                    reader.Read();
                }
                skipped = false;
                if (reader.NodeType != System.Xml.XmlNodeType.Element) {
                    continue;
                }
                skipped = ProcessElement(reader);
                if (skipped) {
                    reader.Skip();
                    continue;
                }
                // Children are matched by local name only; any other name is passed over and the
                // loop steps into its content.
                switch (reader.LocalName) {
                    case @"bldDgm":
                        {
                            XmlReader bldDgmReader = reader.ReadSubtree();
                            bldDgmReader.Read();
                            DiagramBuildElement = new BuildOptions(bldDgmReader);
                            // BuildType is set together with the object, so the kind always
                            // follows the last build element parsed.
                            BuildType = BuildKind.Diagram;
                            break;
                        }
                    case @"bldChart":
                        {
                            XmlReader bldChartReader = reader.ReadSubtree();
                            bldChartReader.Read();
                            ChartBuildElement = new BuildAttributes(bldChartReader);
                            // Example: a source with bldDgm followed by bldChart keeps both
                            // objects but leaves BuildType at Chart, so only bldChart is written
                            // back.
                            BuildType = BuildKind.Chart;
                            break;
                        }
                }
            }
            #endregion Parse code
        }
        
        #region GeneratedCode
        protected override void ResetState() {
        }
        
        protected override void InitializeState() {
        }
        
        protected override void ClearState() {
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context, bool writeDefaultns) {
            #region Write start element code
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, writeDefaultns);
            #endregion Write start element code
        }

        public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context) {
            #region Write element code
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            #endregion Write element code
        }

        public override void WriteAttributes(System.IO.TextWriter writer) {
        }
        
        /// <summary>
        /// Both writers are called, but each checks BuildType itself, so at most one of them writes
        /// anything.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {
            WriteDiagramBuild(writer, context);
            WriteChartBuild(writer, context);
        }

        /// <summary>
        /// Serialization element write for bldDgm
        /// </summary>
        public void WriteDiagramBuild(System.IO.TextWriter writer, WriteContext context) {
            // Unlike the writers in the audio elements, this newline is written only inside the
            // check, so the unselected choice adds nothing to the output.
            if (BuildType == BuildKind.Diagram) {
                writer.Write("\n");
                if (DiagramBuildElement != null) {
                    // Write the properties contents
                    DiagramBuildElement.Write(writer, "bldDgm", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }

        /// <summary>
        /// Serialization element write for bldChart
        /// </summary>
        public void WriteChartBuild(System.IO.TextWriter writer, WriteContext context) {
            // If BuildType is Chart but ChartBuildElement is null, only the newline is written.
            if (BuildType == BuildKind.Chart) {
                writer.Write("\n");
                if (ChartBuildElement != null) {
                    // Write the properties contents
                    ChartBuildElement.Write(writer, "bldChart", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }
        
        /// <summary>
        /// Deep copy of object
        /// </summary>
        public BuildList CreateCopy() {
            #region Deep copy code
            BuildList tmp = new BuildList();
            // Both children pass through their own copy methods, even the one BuildType does not
            // select. BuildType is carried over too, so the copy writes the same element as the
            // original.
            tmp.DiagramBuildElement = (DiagramBuildElement == null) ? null : DiagramBuildElement.CloneBuild();
            tmp.ChartBuildElement = (ChartBuildElement == null) ? null : ChartBuildElement.Duplicate();
            tmp.BuildType = BuildType;
            return tmp;
            #endregion Deep copy code
        }

        /// <summary>
        /// Implement abstract copy method
        /// </summary>
        public override ElementBase CloneElement() {
            #region Copy code
            return CreateCopy();
            #endregion Copy code
        }
        #endregion GeneratedCode
    }
}
