/*
 * Parses a DrawingML shape-properties element from an XmlReader into typed child objects, writes
 * it back out as XML and makes deep copies. The constructor reads the optional bwMode attribute,
 * then walks the element's children. It hands each recognised child's subtree to that child's own
 * class and records, in three choice fields, which member of the geometry, fill and effect groups
 * it read last. WriteChildren emits the children in a fixed order, and the Write method for each
 * grouped child emits it only when the matching choice is recorded. CloneDeep copies the
 * attribute, every child object and all three choices, so the copy writes the same XML as the
 * original.
 */
using System.Xml;
using System.Xml.Xsl;
using System.IO;
using System.Xml.Schema;
using System.Xml.XPath;
using System;
using RalraRa.OfficeWriter.PowerPointWriter;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;
using System.Collections.Generic;
#pragma warning disable 1684

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	///	Schema-to-class for the shape properties type
	/// </summary>
	internal partial class ShapeProperties : RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase
	{

		/// <summary>
		/// Default constructor.
		/// </summary>
		public ShapeProperties()
		{
		}

		/// <summary>
		/// To initialize from an XML reader
		/// </summary>
		/// <param name="source">XML reader source</param>
		public ShapeProperties(System.Xml.XmlReader source) : base(source)
		{
			// The empty namespace argument looks up an unqualified bwMode attribute. A missing
			// attribute and an empty value are treated alike: hasBwMode stays false, so
			// WriteAttributes writes no bwMode.
			String attrBwMode = source.GetAttribute("bwMode","");
			if((attrBwMode != null) && (attrBwMode.Length > 0))
			{
				bwMode = BlackWhiteMode.Parse(attrBwMode);
				hasBwMode = true;
			}
			// After Skip() the reader already sits on the node that follows the skipped element.
			// The flag stops the next pass from calling Read() again, which would step over that
			// node unseen.
			bool skipped = false;
			while(!source.EOF)
			{
				if(!skipped)
					source.Read();
				skipped = false;
				// Text, whitespace, comments and end tags are passed over, so only element starts
				// reach the dispatch below.
				if(source.NodeType != XmlNodeType.Element)
					continue;
				// When the base class's ProcessElement returns true, the whole element,
				// descendants included, is skipped and never reaches the switch.
				skipped = ProcessElement(source);
				if(skipped)
				{
					source.Skip();
					continue;
				}
				// Children are matched by local name only; the namespace is not checked. A name
				// with no case is not skipped, so the next Read() moves into its content and its
				// descendants are matched by name as well.
				switch (source.LocalName)
				{
					case "xfrm":
						//Optional element
						{
							// ReadSubtree limits the child's constructor to this one element. The
							// extra Read() places that reader on the element's start tag, so the
							// constructor starts on the element itself.
							XmlReader var = source.ReadSubtree();
							var.Read();
							transform = new Transform2D(var);
						}
						break;
					case "custGeom":
						//Optional element
						{
							XmlReader var = source.ReadSubtree();
							var.Read();
							customGeometry = new CustomGeometry(var);
							// Geometry is a two-way choice. If both custGeom and prstGeom occur,
							// the one read later sets geometryChoice. The other object is still
							// kept and cloned, but it is not written.
							geometryChoice = ShapeProperties.GeometryChoiceType.Custom;
				}
						break;
					case "prstGeom":
						//Optional element
						{
							XmlReader var = source.ReadSubtree();
							var.Read();
							presetGeometry = new PresetGeometry(var);
							geometryChoice = ShapeProperties.GeometryChoiceType.Preset;
				}
						break;
					case "noFill":
						//Optional element
						{
							XmlReader var = source.ReadSubtree();
							var.Read();
							noFill = new IgnoredElement(var);
							// Fill is a six-way choice among noFill, solidFill, gradFill,
							// blipFill, pattFill and grpFill. As with geometry, the last one read
							// decides which single fill is written back.
							fillChoice = ShapeProperties.FillChoiceType.None;
				}
						break;
					case "solidFill":
						//Optional element
						{
							XmlReader var = source.ReadSubtree();
							var.Read();
							solidFill = new ColorChoice(var);
							fillChoice = ShapeProperties.FillChoiceType.Solid;
				}
						break;
					case "gradFill":
						//Optional element
						{
							XmlReader var = source.ReadSubtree();
							var.Read();
							gradientFill = new GradientFill(var);
							fillChoice = ShapeProperties.FillChoiceType.Gradient;
				}
						break;
					case "blipFill":
						//Optional element
						{
							XmlReader var = source.ReadSubtree();
							var.Read();
							blipFill = new BlipFill2(var);
							fillChoice = ShapeProperties.FillChoiceType.Blip;
				}
						break;
					case "pattFill":
						//Optional element
						{
							XmlReader var = source.ReadSubtree();
							var.Read();
							patternFill = new PatternFill(var);
							fillChoice = ShapeProperties.FillChoiceType.Pattern;
				}
						break;
					case "grpFill":
						//Optional element
						{
							XmlReader var = source.ReadSubtree();
							var.Read();
							groupFill = new NoFill(var);
							fillChoice = ShapeProperties.FillChoiceType.Group;
				}
						break;
					case "ln":
						//Optional element
						{
							XmlReader var = source.ReadSubtree();
							var.Read();
							// ln belongs to no choice group, so it is written whenever it is
							// non-null, whatever fill or geometry was chosen.
							outline = new LineProperties(var);
				}
						break;
					case "effectLst":
						//Optional element
						{
							XmlReader var = source.ReadSubtree();
							var.Read();
							effectList = new EffectList(var);
							// Effects are a two-way choice between effectLst and effectDag. The
							// later of the two sets effectChoice.
							effectChoice = ShapeProperties.EffectChoiceType.List;
				}
						break;
					case "effectDag":
						//Optional element
						{
							XmlReader var = source.ReadSubtree();
							var.Read();
							effectDag = new Blip2(var);
							effectChoice = ShapeProperties.EffectChoiceType.Dag;
				}
						break;
					case "scene3d":
						//Optional element
						{
							XmlReader var = source.ReadSubtree();
							var.Read();
							// scene3d, sp3d and extLst, like ln, belong to no choice group and are
							// written whenever present.
							scene3d = new Scene3DProperties(var);
				}
						break;
					case "sp3d":
						//Optional element
						{
							XmlReader var = source.ReadSubtree();
							var.Read();
							shape3d = new Shape3DProperties(var);
				}
						break;
					case "extLst":
						//Optional element
						{
							XmlReader var = source.ReadSubtree();
							var.Read();
							extensionList = new ExtensionList2(var);
				}
						break;
				}
			}
		}
	
		/// <summary>
		/// Only the flag is cleared. bwMode keeps its old value, but WriteAttributes checks the
		/// flag, so the value is no longer written.
		/// </summary>
		protected override void ResetState()
		{
			hasBwMode = false;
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
		/// Element xfrm holding the 2D transform of the shape
		/// </summary>
		public RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Transform2D Transform
		{
			get
			{
				return this.transform;
			}
		}


		/// <summary>
		/// Outputs the XML for this instance to the provided stream.
		/// </summary>
		/// <param name="writer">TextWriter where generated Xml will be written.</param>
		/// <param name="tagName">Root output tag name</param>
		/// <param name="context">Root document for this instance</param>
		/// <param name="saveAsRoot">Whether the instance is written as the document root</param>
		public override void WriteElement(System.IO.TextWriter writer, string tagName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool saveAsRoot)
		{
			// Both overloads pass the DrawingML main namespace, so the root tag is written in that
			// namespace whatever tagName is used.
			WriteElementCore(writer, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, saveAsRoot);
		}

		public override void WriteElement(System.IO.TextWriter writer, string tagName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			WriteElementCore(writer, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		public override void WriteAttributes(System.IO.TextWriter writer)
		{
			// Output looks like bwMode="…", with the value formatted by ElementBase.WriteValue. It
			// is written only when the attribute was parsed, copied or otherwise flagged.
			if(hasBwMode)
			{
				writer.Write(" bwMode=\"");
				ElementBase.WriteValue(writer, bwMode);
				writer.Write("\"");
			}
		}

		/// <summary>
		/// Children are written in this fixed order: transform, geometry, fill, outline, effects,
		/// 3D scene, 3D shape and extensions. The order in which they were read does not matter.
		/// Each choice-gated writer below emits at most one member of its group.
		/// </summary>
		public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			WriteTransform(writer, context);
			WriteCustomGeometry(writer, context);
			WritePresetGeometry(writer, context);
			WriteNoFill(writer, context);
			WriteSolidFill(writer, context);
			WriteGradientFill(writer, context);
			WriteBlipFill(writer, context);
			WritePatternFill(writer, context);
			WriteGroupFill(writer, context);
			WriteOutline(writer, context);
			WriteEffectList(writer, context);
			WriteEffectDag(writer, context);
			WriteScene3d(writer, context);
			WriteShape3d(writer, context);
			WriteExtensionList(writer, context);
		}

		public void WriteTransform(System.IO.TextWriter destination, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext root)
		{
			// This newline is written even when transform is null. Ungated writers therefore
			// always add a line break, while gated writers add one only when their choice matches.
			destination.Write("\n");
			if(transform != null)
			{
				transform.Write(destination, "xfrm", "http://schemas.openxmlformats.org/drawingml/2006/main", root);
			}
		}

		public void WriteCustomGeometry(System.IO.TextWriter destination, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext root)
		{
			// Nothing is written unless custom geometry is the recorded choice, even if
			// customGeometry holds an object read earlier.
			if(geometryChoice == ShapeProperties.GeometryChoiceType.Custom)
			{
				destination.Write("\n");
				// The null check guards the case where the choice is set but no object is present.
				// Then only the newline is written.
				if(customGeometry != null)
				{
					customGeometry.Write(destination, "custGeom", "http://schemas.openxmlformats.org/drawingml/2006/main", root);
				}
			}
		}

		public void WritePresetGeometry(System.IO.TextWriter destination, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext root)
		{
			if(geometryChoice == ShapeProperties.GeometryChoiceType.Preset)
			{
				destination.Write("\n");
				if(presetGeometry != null)
				{
					presetGeometry.Write(destination, "prstGeom", "http://schemas.openxmlformats.org/drawingml/2006/main", root);
				}
			}
		}

		public void WriteNoFill(System.IO.TextWriter destination, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext root)
		{
			// Each fill writer tests a different FillChoiceType, so at most one of the six fill
			// writers emits an element per call to WriteChildren.
			if(fillChoice == ShapeProperties.FillChoiceType.None)
			{
				destination.Write("\n");
				if(noFill != null)
				{
					noFill.Write(destination, "noFill", "http://schemas.openxmlformats.org/drawingml/2006/main", root);
				}
			}
		}

		public void WriteSolidFill(System.IO.TextWriter destination, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext root)
		{
			if(fillChoice == ShapeProperties.FillChoiceType.Solid)
			{
				destination.Write("\n");
				if(solidFill != null)
				{
					solidFill.Write(destination, "solidFill", "http://schemas.openxmlformats.org/drawingml/2006/main", root);
				}
			}
		}

		public void WriteGradientFill(System.IO.TextWriter destination, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext root)
		{
			if(fillChoice == ShapeProperties.FillChoiceType.Gradient)
			{
				destination.Write("\n");
				if(gradientFill != null)
				{
					gradientFill.Write(destination, "gradFill", "http://schemas.openxmlformats.org/drawingml/2006/main", root);
				}
			}
		}

		public void WriteBlipFill(System.IO.TextWriter destination, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext root)
		{
			if(fillChoice == ShapeProperties.FillChoiceType.Blip)
			{
				destination.Write("\n");
				if(blipFill != null)
				{
					blipFill.Write(destination, "blipFill", "http://schemas.openxmlformats.org/drawingml/2006/main", root);
				}
			}
		}

		public void WritePatternFill(System.IO.TextWriter destination, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext root)
		{
			if(fillChoice == ShapeProperties.FillChoiceType.Pattern)
			{
				destination.Write("\n");
				if(patternFill != null)
				{
					patternFill.Write(destination, "pattFill", "http://schemas.openxmlformats.org/drawingml/2006/main", root);
				}
			}
		}

		public void WriteGroupFill(System.IO.TextWriter destination, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext root)
		{
			if(fillChoice == ShapeProperties.FillChoiceType.Group)
			{
				destination.Write("\n");
				if(groupFill != null)
				{
					groupFill.Write(destination, "grpFill", "http://schemas.openxmlformats.org/drawingml/2006/main", root);
				}
			}
		}

		public void WriteOutline(System.IO.TextWriter destination, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext root)
		{
			destination.Write("\n");
			if(outline != null)
			{
				outline.Write(destination, "ln", "http://schemas.openxmlformats.org/drawingml/2006/main", root);
			}
		}

		public void WriteEffectList(System.IO.TextWriter destination, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext root)
		{
			// EffectList and EffectDag are gated the same way, so a shape never writes both effect
			// elements.
			if(effectChoice == ShapeProperties.EffectChoiceType.List)
			{
				destination.Write("\n");
				if(effectList != null)
				{
					effectList.Write(destination, "effectLst", "http://schemas.openxmlformats.org/drawingml/2006/main", root);
				}
			}
		}

		public void WriteEffectDag(System.IO.TextWriter destination, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext root)
		{
			if(effectChoice == ShapeProperties.EffectChoiceType.Dag)
			{
				destination.Write("\n");
				if(effectDag != null)
				{
					effectDag.Write(destination, "effectDag", "http://schemas.openxmlformats.org/drawingml/2006/main", root);
				}
			}
		}

		public void WriteScene3d(System.IO.TextWriter destination, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext root)
		{
			destination.Write("\n");
			if(scene3d != null)
			{
				scene3d.Write(destination, "scene3d", "http://schemas.openxmlformats.org/drawingml/2006/main", root);
			}
		}

		public void WriteShape3d(System.IO.TextWriter destination, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext root)
		{
			destination.Write("\n");
			if(shape3d != null)
			{
				shape3d.Write(destination, "sp3d", "http://schemas.openxmlformats.org/drawingml/2006/main", root);
			}
		}

		public void WriteExtensionList(System.IO.TextWriter destination, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext root)
		{
			destination.Write("\n");
			if(extensionList != null)
			{
				extensionList.Write(destination, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", root);
			}
		}

		/// <summary>
		///   Performs a deep copy of the current instance. All dependent objects will be copied as well.
		/// </summary>
		public ShapeProperties CloneDeep()
		{
			// The new instance starts from the default constructor, so hasBwMode is false unless
			// copied below.
			ShapeProperties newObject = new ShapeProperties();
			// The bwMode value is copied only when flagged, because an unflagged value is never
			// written.
			if(hasBwMode)
			{
				newObject.hasBwMode = true;
				newObject.bwMode = bwMode;
			}
			// Each child type supplies its own copy method, called only on non-null fields.
			// Unselected choice members are copied as well, so the copy keeps everything the
			// original holds.
			newObject.transform = (this.transform == null ? null : this.transform.CloneTransform());
			newObject.customGeometry = (this.customGeometry == null ? null : this.customGeometry.CopyGeometry());
			newObject.presetGeometry = (this.presetGeometry == null ? null : this.presetGeometry.DeepCopy());
			newObject.noFill = (this.noFill == null ? null : this.noFill.Copy());
			newObject.solidFill = (this.solidFill == null ? null : this.solidFill.DeepCopy());
			newObject.gradientFill = (this.gradientFill == null ? null : this.gradientFill.DeepCopy());
			newObject.blipFill = (this.blipFill == null ? null : this.blipFill.Clone());
			newObject.patternFill = (this.patternFill == null ? null : this.patternFill.Clone());
			newObject.groupFill = (this.groupFill == null ? null : this.groupFill.Create());
			newObject.outline = (this.outline == null ? null : this.outline.DeepCopy());
			newObject.effectList = (this.effectList == null ? null : this.effectList.CopyEffects());
			newObject.effectDag = (this.effectDag == null ? null : this.effectDag.CloneBlip());
			newObject.scene3d = (this.scene3d == null ? null : this.scene3d.DeepCopy());
			newObject.shape3d = (this.shape3d == null ? null : this.shape3d.DeepCopy());
			newObject.extensionList = (this.extensionList == null ? null : this.extensionList.Clone());
			// The three choices are copied after the objects so the clone writes exactly the same
			// children as the original. Without them the clone would hold the objects but keep its
			// default choices.
			newObject.geometryChoice = this.geometryChoice;
			newObject.fillChoice = this.fillChoice;
			newObject.effectChoice=this.effectChoice;

			return newObject;
		}

		/// <summary>
		///   Creates a deep copy of the current instance.
		/// </summary>
		public override ElementBase CloneElement()
		{
			// Returning CloneDeep through the base type lets callers that only know ElementBase
			// copy a shape-properties element with all its children.
			return this.CloneDeep();
		}

	}
}
