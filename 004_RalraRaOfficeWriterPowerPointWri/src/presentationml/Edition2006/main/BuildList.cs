/*
 * Holds build entries of four element kinds in one children list and writes them back out in that
 * list's order. ClearState creates the shared list and builds a typed list for each kind over it.
 * It also registers each type's element name under one choice key, which WriteChoices uses to look
 * up the tag by a child's runtime type. The reader constructor parses each recognised element
 * through a subtree reader and adds it through the matching typed list.
 */
using System.Collections.Generic;
using System.Xml;
using C = System.Configuration;
using System.IO;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	internal partial class BuildList : ElementBase {
		public BuildList() {
		}
		/// <summary>
		/// After reader.Skip() the reader already sits on the next node, so the skipped flag stops
		/// it from being read again.
		/// </summary>
		public BuildList(System.Xml.XmlReader reader) : base(reader) {
			bool skipped = false;
			while (!reader.EOF) {
				if (!skipped) {
					reader.Read();
				}
				skipped = false;
				if (reader.NodeType != System.Xml.XmlNodeType.Element) {
					continue;
				}
				skipped = ((ElementBase)this).ProcessElement(reader);
				if (skipped) {
					reader.Skip();
					continue;
				}
				if (reader.LocalName == "bldP") {
					// A typed list is created on first use if it does not exist yet. It is built
					// over the shared children list, the only list WriteChoices writes from.
					if (paragraphBuilds == null) {
						paragraphBuilds = new ChoiceList<BuildParagraph2, ElementBase>(children);
					}
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					BuildParagraph2 paragraphBuild = new BuildParagraph2(subtree);
					paragraphBuilds.Add(paragraphBuild);
				} else if (reader.LocalName == "bldDgm") {
					if (diagramBuilds == null) {
						diagramBuilds = new ChoiceList<BuildGraphic, ElementBase>(children);
					}
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					BuildGraphic diagramBuild = new BuildGraphic(subtree);
					diagramBuilds.Add(diagramBuild);
				} else if (reader.LocalName == "bldOleChart") {
					if (oleChartBuilds == null) {
						oleChartBuilds = new ChoiceList<BuildOleChart, ElementBase>(children);
					}
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					BuildOleChart oleChartBuild = new BuildOleChart(subtree);
					oleChartBuilds.Add(oleChartBuild);
				} else if (reader.LocalName == "bldGraphic") {
					if (graphicBuilds == null) {
						graphicBuilds = new ChoiceList<BuildParagraph, ElementBase>(children);
					}
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					BuildParagraph graphicBuild = new BuildParagraph(subtree);
					graphicBuilds.Add(graphicBuild);
				}
			}
		}
		protected override void ResetState() {
		}
		protected override void InitializeState() {
		}
		protected override void ClearState() {
			children = new System.Collections.Generic.List<ElementBase>();
			paragraphBuilds = new ChoiceList<BuildParagraph2, ElementBase>(children);
			// All four types use the same key, making them one choice group. GetElementName maps a
			// child's type back to its tag: a BuildOleChart child is written as bldOleChart, and a
			// BuildParagraph child as bldGraphic.
			this.RegisterChoice("ChoiceList0", typeof(BuildParagraph2), "bldP");
			diagramBuilds = new ChoiceList<BuildGraphic, ElementBase>(children);
			this.RegisterChoice("ChoiceList0", typeof(BuildGraphic), "bldDgm");
			oleChartBuilds = new ChoiceList<BuildOleChart, ElementBase>(children);
			this.RegisterChoice("ChoiceList0", typeof(BuildOleChart), "bldOleChart");
			graphicBuilds = new ChoiceList<BuildParagraph, ElementBase>(children);
			this.RegisterChoice("ChoiceList0", typeof(BuildParagraph), "bldGraphic");
		}
		public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, bool writeNamespace) {
			this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, writeNamespace);
		}
		public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context) {
			this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
		public override void WriteAttributes(System.IO.TextWriter writer) {
		}
		public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {
			this.WriteChoices(writer, context);
		}
		public void WriteChoices(System.IO.TextWriter writer, WriteContext context) {
			if (children == null) {
				return;
			}
			// Children are written in list order, each after a line break; a null entry still gets
			// its line break but no element.
			foreach (ElementBase child in children) {
				writer.Write("\n");
				if (child == null) {
					continue;
				}
				child.Write(writer, this.GetElementName("ChoiceList0", child.GetType()), "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}
		public BuildList CloneList() {
			BuildList copy = new BuildList();
			// Each child is cloned by its own CloneElement and added to the copy's children list;
			// extraData is assigned as is.
			foreach (ElementBase child in children) {
				copy.children.Add(child.CloneElement());
			}
			copy.extraData = extraData;
			return copy;
		}
		public override ElementBase CloneElement() {
			return CloneList();
		}
	}
}
