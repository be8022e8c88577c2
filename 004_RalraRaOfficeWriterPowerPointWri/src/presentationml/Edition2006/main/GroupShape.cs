/*
 * Parses a group-shape element from an XmlReader into typed children and writes it back out as
 * presentationml XML, with support for deep copies. The reader constructor walks the element's
 * children and gives each known child its own subtree reader and object. The shape-like children
 * all go into lists built over one shared `choices` list, which is what `WriteChoices` and `Copy`
 * walk. Writing emits the two property elements, then every entry in `choices`, then the extension
 * list, each on its own new line.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
internal	partial class GroupShape:ElementBase{
		
		
		/// <summary>
		/// Parameterless constructor used by `Copy`; it fills in no fields itself and leaves setup
		/// to the base class.
		/// </summary>
		public GroupShape():base(){
		}
		/// <summary>
		/// Reads sibling children of the current element until the reader reaches EOF; unrecognized
		/// element names are neither stored nor skipped here.
		/// </summary>
		public GroupShape(System.Xml.XmlReader reader):base(reader){
			XmlReader rdr = reader;
			// When `ProcessElement` claims a node, `Skip` has already moved the reader to the next
			// node. This flag stops the loop from calling `Read` again and skipping past that node
			// unseen.
			bool skipped = false;
			while (!rdr.EOF){
				if (!skipped){
					rdr.Read();
				}
				skipped = false;
				// Text, whitespace and end tags are passed over, so only elements reach the name
				// checks.
				if (rdr.NodeType != XmlNodeType.Element){
					continue;
				}
				// The base class gets first look at each element, and a true result means it was
				// handled there.
				skipped = this.ProcessElement(rdr);
				if (skipped){
					rdr.Skip();
					continue;
				}
						if (rdr.LocalName == "nvGrpSpPr"){
			// Each child gets its own subtree reader so that its parser sees only that element.
			// The extra `Read` puts the subtree reader on the child's start tag before the
			// constructor runs.
			XmlReader nvGrpSpPrReader = rdr.ReadSubtree();
			nvGrpSpPrReader.Read();
			this.nonVisualGroupShapeProperties = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.NonVisualGroupShapeProperties(nvGrpSpPrReader);
					continue;
				}
						if (rdr.LocalName == "grpSpPr"){
			XmlReader grpSpPrReader = rdr.ReadSubtree();
			grpSpPrReader.Read();
			this.groupShapeProperties = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeProperties2(grpSpPrReader);
					continue;
				}
						if (rdr.LocalName == "sp"){
			// The list is created lazily and over `this.choices`, so every shape-like kind shares
			// one backing collection. A `null` list is created here rather than relying on earlier
			// setup.
			if (this.shapes==null){
				this.shapes = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<PresentationShape,RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase>(this.choices);
			}
			XmlReader spReader = rdr.ReadSubtree();
			spReader.Read();
			RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.PresentationShape shape = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.PresentationShape( spReader);
			this.shapes.Add(shape);
					continue;
				}
						// A nested `grpSp` is parsed by this same constructor, so groups can nest
						// to any depth the input has.
						if (rdr.LocalName == "grpSp"){
			if (this.groupShapes==null){
				this.groupShapes = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<GroupShape,RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase>(this.choices);
			}
			XmlReader grpSpReader = rdr.ReadSubtree();
			grpSpReader.Read();
			RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.GroupShape groupShape = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.GroupShape( grpSpReader);
			this.groupShapes.Add(groupShape);
					continue;
				}
						if (rdr.LocalName == "graphicFrame"){
			if (this.graphicFrames==null){
				this.graphicFrames = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<GraphicFrame,RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase>(this.choices);
			}
			XmlReader graphicFrameReader = rdr.ReadSubtree();
			graphicFrameReader.Read();
			RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.GraphicFrame graphicFrame = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.GraphicFrame( graphicFrameReader);
			this.graphicFrames.Add(graphicFrame);
					continue;
				}
						if (rdr.LocalName == "cxnSp"){
			if (this.connectorShapes==null){
				this.connectorShapes = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<ConnectorShape,RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase>(this.choices);
			}
			XmlReader cxnSpReader = rdr.ReadSubtree();
			cxnSpReader.Read();
			RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ConnectorShape connectorShape = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ConnectorShape( cxnSpReader);
			this.connectorShapes.Add(connectorShape);
					continue;
				}
						if (rdr.LocalName == "pic"){
			if (this.pictures==null){
				this.pictures = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<Picture2,RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase>(this.choices);
			}
			XmlReader picReader = rdr.ReadSubtree();
			picReader.Read();
			RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Picture2 picture = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Picture2( picReader);
			this.pictures.Add(picture);
					continue;
				}
						// `contentPart` elements are parsed as `SlideMasterReference` and kept in
						// `contentParts`.
						if (rdr.LocalName == "contentPart"){
			if (this.contentParts==null){
				this.contentParts = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<SlideMasterReference,RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase>(this.choices);
			}
			XmlReader contentPartReader = rdr.ReadSubtree();
			contentPartReader.Read();
			RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SlideMasterReference contentPart = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SlideMasterReference( contentPartReader);
			this.contentParts.Add(contentPart);
					continue;
				}
						if (rdr.LocalName == "extLst"){
			XmlReader extLstReader = rdr.ReadSubtree();
			extLstReader.Read();
			this.extensionList = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ModifiableExtensionList(extLstReader);
					continue;
				}
			}
		}
		//body start
		protected override void ResetState(){
		}
		/// <summary>
		/// Gives both property fields non-null default objects, so the writers emit `nvGrpSpPr` and
		/// `grpSpPr` even on a group that was never read from XML.
		/// </summary>
		protected override void InitializeState(){
			this.nonVisualGroupShapeProperties = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.NonVisualGroupShapeProperties();
			this.groupShapeProperties = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeProperties2();
		}
		/// <summary>
		/// Replaces `choices` with an empty list and rebuilds every per-kind list over it. Lists
		/// made before this call no longer share storage with the new `choices`.
		/// </summary>
		protected override void ClearState(){
			this.choices = new System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase>();
			this.shapes = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<PresentationShape,RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase>(this.choices);
			// Each registration maps a type to its element name under the key `ChoiceList0`.
			// `WriteChoices` uses `GetElementName` to look that mapping up again, so a
			// `PresentationShape` child is written as `sp`. A type left unregistered has no name
			// to write under.
			this.RegisterChoice("ChoiceList0",typeof(RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.PresentationShape),"sp");
			this.groupShapes = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<GroupShape,RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase>(this.choices);
			this.RegisterChoice("ChoiceList0",typeof(RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.GroupShape),"grpSp");
			this.graphicFrames = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<GraphicFrame,RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase>(this.choices);
			this.RegisterChoice("ChoiceList0",typeof(RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.GraphicFrame),"graphicFrame");
			this.connectorShapes = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<ConnectorShape,RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase>(this.choices);
			this.RegisterChoice("ChoiceList0",typeof(RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ConnectorShape),"cxnSp");
			this.pictures = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<Picture2,RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase>(this.choices);
			this.RegisterChoice("ChoiceList0",typeof(RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Picture2),"pic");
			this.contentParts = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<SlideMasterReference,RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase>(this.choices);
			this.RegisterChoice("ChoiceList0",typeof(RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SlideMasterReference),"contentPart");
		}
		/// <summary>
		/// Exposes the picture list through `IList`, so callers can add or remove items without any
		/// other access to the field.
		/// </summary>
		public IList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Picture2> Pictures{
			get{
				return this.pictures;
			}
		}
		//body end
		public override void  WriteElement(System.IO.TextWriter writer,System.String name,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context,System.Boolean declareNamespaces){
			// Both `WriteElement` overloads fix the namespace to the presentationml main namespace
			// and pass the rest of the work to `WriteElementCore`.
			base.WriteElementCore(writer,name,"http://schemas.openxmlformats.org/presentationml/2006/main",context,declareNamespaces);
		}
		public override void  WriteElement(System.IO.TextWriter writer,System.String name,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context){
			base.WriteElementCore(writer,name,"http://schemas.openxmlformats.org/presentationml/2006/main",context);
		}
		public override void  WriteAttributes(System.IO.TextWriter writer){
		}
		//custom code start: TYPE__BODY
		public override void  WriteChildren(System.IO.TextWriter writer,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context){
		//code before:
			this.WriteNonVisualProperties(writer,context);
			// Children are written in a fixed order: non-visual properties, group properties,
			// every choice, then the extension list. Changing this order changes the order of
			// elements in the output.
			this.WriteGroupProperties(writer,context);
			this.WriteChoices(writer,context);

			//code after:
			this.WriteExtensionList(writer,context);
		}
		/// <summary>
		/// A newline is written even when the field is `null`, so a missing part leaves a blank
		/// line but no element.
		/// </summary>
		public void WriteNonVisualProperties(System.IO.TextWriter writer,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context){
		//code before:
					writer.Write("\n");
					if(this.nonVisualGroupShapeProperties!=null){
					this.nonVisualGroupShapeProperties.Write(writer,"nvGrpSpPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
					}
		}
		/// <summary>
		/// Writes `grpSpPr` from `groupShapeProperties` in the same way, including the newline
		/// before the `null` check.
		/// </summary>
		public void WriteGroupProperties(System.IO.TextWriter writer,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context){
		//code before:
					writer.Write("\n");
					if(this.groupShapeProperties!=null){
					this.groupShapeProperties.Write(writer,"grpSpPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
					}
		}
		/// <summary>
		/// Writes children in the order they sit in `choices`, not grouped by kind. For example, a
		/// group read as `pic`, `sp`, `pic` is written back in that same order.
		/// </summary>
		public void WriteChoices(System.IO.TextWriter writer,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context){
		//code before:
			if (this.choices==null){
				return;
			}
			foreach(RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase child in this.choices){
			    writer.Write("\n");
					// A `null` entry still produces its newline but no element.
					if (child!=null){
			// The element name comes from the runtime type through the `ChoiceList0` registrations
			// made in `ClearState`.
			child.Write(writer,this.GetElementName("ChoiceList0",child.GetType()),"http://schemas.openxmlformats.org/presentationml/2006/main",context);
			}
			}
		//code after:
		}
		/// <summary>
		/// Writes `extLst` last, with the same newline-then-`null`-check pattern as the property
		/// writers.
		/// </summary>
		public void WriteExtensionList(System.IO.TextWriter writer,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context){
		//code before:
					writer.Write("\n");
					if(this.extensionList!=null){
					this.extensionList.Write(writer,"extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
					}
		}
		//custom code end
		//ASTGen Version: 1.0
		//Copy Method Start: TYPE__*__
		public GroupShape Copy(){
			// Each property field is copied through its own clone method, and a `null` field stays
			// `null` in the copy.
			GroupShape instanceVar=new GroupShape();
			instanceVar.nonVisualGroupShapeProperties=this.nonVisualGroupShapeProperties==null?null:this.nonVisualGroupShapeProperties.CloneProperties();
			instanceVar.groupShapeProperties=this.groupShapeProperties==null?null:this.groupShapeProperties.Duplicate();
			instanceVar.extensionList=this.extensionList==null?null:this.extensionList.CloneWithExtensions();
					// Cloned children are added straight to the copy's `choices` in their original
					// order. This keeps the write order of the copy the same as the source.
					foreach(RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase child in this.choices){
				instanceVar.choices.Add(child.CloneElement());
			}
			// `tag` is assigned directly rather than cloned, so the copy and the source hold the
			// same value.
			instanceVar.tag=this.tag;
			return  instanceVar;
		}
		//Copy Method End : TYPE__*__
		//ASTGen Version: 1.0
		//Copy Method Start: TYPE__PARENT__*__
		public override RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase CloneElement(){
			// Lets code that holds only an `ElementBase` get a full group copy, including nested
			// groups, whose own `CloneElement` calls come back here.
			return  (this.Copy());
		}
		//Copy Method End : TYPE__PARENT__*__
		//ASTGen Version: 1.0
	}
	//class end
}
