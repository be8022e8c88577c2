/*
 * Three PresentationML animation element classes are parsed from an XmlReader positioned on their
 * start tag, written back out as text, and deep-cloned. Each reading constructor follows the same
 * steps. It reads attributes first, then walks the child nodes. Non-element nodes are ignored.
 * Elements that ProcessElement claims are skipped whole. The rest are dispatched on LocalName to a
 * child constructor that gets a ReadSubtree reader. Writing emits attributes only when their
 * Specified flag is set and emits children in a fixed order under the presentationml 2006 main
 * namespace. Cloning copies set values and clones child elements through their own clone methods.
 */
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Globalization;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
		internal partial class CommonBehavior:ElementBase
		{
			public CommonBehavior()
			{
			}
			public CommonBehavior(XmlReader reader):base(reader)
			{
				// Attributes are looked up with an empty namespace. Both an absent attribute
				// (null) and an empty value leave the Specified flag false, so such an attribute
				// is not written back later. The same pattern repeats for every attribute below.
				string attr = reader.GetAttribute("additive","");
				if(attr != null)
				{
					if(attr.Length > 0)
					{
						additiveValue=AdditiveParser.Parse(attr);
						this.additiveSpecified=true;
					}
				}
				attr = reader.GetAttribute("xfrmType","");
				if(attr != null)
				{
					if(attr.Length > 0)
					{
						xfrmTypeValue=XfrmTypeParser.Parse(attr);
						this.xfrmTypeSpecified=true;
					}
				}
				attr = reader.GetAttribute("accumulate","");
				if(attr != null)
				{
					if(attr.Length > 0)
					{
						accumulateValue=AccumulateParser.Parse(attr);
						this.accumulateSpecified=true;
					}
				}
				attr = reader.GetAttribute("from","");
				if(attr != null)
				{
					if(attr.Length > 0)
					{
						// Convert.ToString on a string returns the text unchanged, so from, to and
						// by are kept as raw attribute text rather than parsed into numbers.
						fromValue=System.Convert.ToString(attr,System.Globalization.CultureInfo.InvariantCulture);
						this.fromSpecified=true;
					}
				}
				attr = reader.GetAttribute("to","");
				if(attr != null)
				{
					if(attr.Length > 0)
					{
						toValue=System.Convert.ToString(attr,System.Globalization.CultureInfo.InvariantCulture);
						this.toSpecified=true;
					}
				}
				attr = reader.GetAttribute("by","");
				if(attr != null)
				{
					if(attr.Length > 0)
					{
						byValue=System.Convert.ToString(attr,System.Globalization.CultureInfo.InvariantCulture);
						this.bySpecified=true;
					}
				}
				attr = reader.GetAttribute("rctx","");
				if(attr != null)
				{
					if(attr.Length > 0)
					{
						rctxValue=System.Convert.ToString(attr,System.Globalization.CultureInfo.InvariantCulture);
						this.rctxSpecified=true;
					}
				}
				attr = reader.GetAttribute("override","");
				if(attr != null)
				{
					if(attr.Length > 0)
					{
						overrideValue=OverrideParser.Parse(attr);
						this.overrideSpecified=true;
					}
				}
				// After reader.Skip() the reader already sits on the node following the skipped
				// element. This flag stops the next iteration from calling Read again, which would
				// otherwise step over that node, possibly a sibling element.
				bool skipped = false;
				while(!reader.EOF)
				{
					if(!skipped)
					{
						reader.Read();
					}
					skipped = false;
					if(reader.NodeType != XmlNodeType.Element)
					{
						continue;
					}
					// When ProcessElement returns true, the whole element, including its
					// descendants, is skipped and the switch is not reached for it.
					skipped = ProcessElement(reader);
					if(skipped)
					{
						reader.Skip();
						continue;
					}
					switch(reader.LocalName)
					{
						// Each recognised child replaces any earlier one of the same name, so a
						// second cTn wins. Unrecognised element names fall through and are stepped
						// into by the next Read.
						case "cTn":
							{
								// ReadSubtree limits the child's reader to this element, and
								// child.Read() moves it onto the element's start tag, which the
								// child constructor expects.
								XmlReader child = reader.ReadSubtree();
								child.Read();
								commonTimeNode = new CommonTimeNode(child);
							}
							break;
						case "tgtEl":
							{
								XmlReader child = reader.ReadSubtree();
								child.Read();
								targetElement = new TimingTarget(child);
							}
							break;
						case "attrNameLst":
							{
								XmlReader child = reader.ReadSubtree();
								child.Read();
								attributeNameList = new AttributeNameListElement(child);
							}
							break;
					}
				}
			}
			/// <summary>
			/// cTn and tgtEl get empty default instances here. attributeNameList is left untouched,
			/// so it stays null and is omitted on write unless it was parsed or assigned.
			/// </summary>
			protected override void InitializeState()
			{
				commonTimeNode = new CommonTimeNode();
				targetElement = new TimingTarget();
			}
			protected override void ResetState()
			{
			}
			/// <summary>
			/// Only the Specified flags are cleared. The stored values remain, but WriteAttributes
			/// and CloneSelf ignore them once their flag is false.
			/// </summary>
			protected override void ClearState()
			{
				additiveSpecified=false;
				accumulateSpecified=false;
				xfrmTypeSpecified=false;
				fromSpecified=false;
				this.toSpecified=false;
				this.bySpecified=false;
				this.rctxSpecified=false;
				this.overrideSpecified=false;
			}
			public override void WriteElement(TextWriter writer,string name,WriteContext context,bool declareNamespaces)
			{
				this.WriteElementCore(writer,name,"http://schemas.openxmlformats.org/presentationml/2006/main",context,declareNamespaces);
			}
			public override void WriteElement(TextWriter writer,string name,WriteContext context)
			{
				this.WriteElementCore(writer,name,"http://schemas.openxmlformats.org/presentationml/2006/main",context);
			}
			/// <summary>
			/// Children are written in the order cTn, tgtEl, attrNameLst, whatever order they were
			/// read in.
			/// </summary>
			public override void WriteChildren(TextWriter w,WriteContext context)
			{
				this.WriteTimeNode(w,context);
				this.WriteTargetElement(w,context);
				this.WriteAttributeNames(w,context);
			}
			/// <summary>
			/// Attributes are written in a different order from the constructor's reading order
			/// (accumulate before xfrmType here). Each fragment starts with a space so it can
			/// follow the element name directly.
			/// </summary>
			public override void WriteAttributes(TextWriter w)
			{
				if(additiveSpecified)
				{
					w.Write(" additive=\"");
					ElementBase.WriteValue(w,(object)additiveValue);
					w.Write("\"");
				}
				if(accumulateSpecified)
				{
					w.Write(" accumulate=\"");
					ElementBase.WriteValue(w,(object)accumulateValue);
					w.Write("\"");
				}
				if(xfrmTypeSpecified)
				{
					w.Write(" xfrmType=\"");
					ElementBase.WriteValue(w,(object)xfrmTypeValue);
					w.Write("\"");
				}
				if(fromSpecified)
				{
					w.Write(" from=\"");
					ElementBase.WriteValue(w,(object)fromValue);
					w.Write("\"");
				}
				if(this.toSpecified)
				{
					w.Write(" to=\"");
					ElementBase.WriteValue(w,(object)toValue);
					w.Write("\"");
				}
				if(this.bySpecified)
				{
					w.Write(" by=\"");
					ElementBase.WriteValue(w,(object)byValue);
					w.Write("\"");
				}
				if(this.rctxSpecified)
				{
					w.Write(" rctx=\"");
					ElementBase.WriteValue(w,(object)rctxValue);
					w.Write("\"");
				}
				if(this.overrideSpecified)
				{
					w.Write(" override=\"");
					ElementBase.WriteValue(w,(object)overrideValue);
					w.Write("\"");
				}
			}
			public void WriteTimeNode(TextWriter w,WriteContext context)
			{
				// The newline is written even when commonTimeNode is null, so a missing child
				// still leaves an empty line in the output.
				w.Write("\n");
				if(commonTimeNode != null)
				{
					commonTimeNode.Write(w,"cTn","http://schemas.openxmlformats.org/presentationml/2006/main",context);
				}
			}
			public void WriteTargetElement(TextWriter w,WriteContext context)
			{
				w.Write("\n");
				if(targetElement != null)
				{
					targetElement.Write(w,"tgtEl","http://schemas.openxmlformats.org/presentationml/2006/main",context);
				}
			}
			public void WriteAttributeNames(TextWriter w,WriteContext context)
			{
				w.Write("\n");
				if(attributeNameList != null)
				{
					attributeNameList.Write(w,"attrNameLst","http://schemas.openxmlformats.org/presentationml/2006/main",context);
				}
			}
			/// <summary>
			/// A flag and its value are copied only when the flag is set. An unset attribute
			/// therefore stays at the new instance's default value. Child elements are copied
			/// through their own Copy, CloneTarget and CloneValues methods, and null children stay
			/// null.
			/// </summary>
			public CommonBehavior CloneSelf()
			{
				CommonBehavior retVal = new CommonBehavior();
				if(this.additiveSpecified)
				{
					retVal.additiveSpecified=true;
					retVal.additiveValue=this.additiveValue;
				}
				if(this.accumulateSpecified)
				{
					retVal.accumulateSpecified=true;
					retVal.accumulateValue=this.accumulateValue;
				}
				if(this.xfrmTypeSpecified)
				{
					retVal.xfrmTypeSpecified=true;
					retVal.xfrmTypeValue=this.xfrmTypeValue;
				}
				if(this.fromSpecified)
				{
					retVal.fromSpecified=true;
					retVal.fromValue=this.fromValue;
				}
				if(this.toSpecified)
				{
					retVal.toSpecified=true;
					retVal.toValue=this.toValue;
				}
				if(this.bySpecified)
				{
					retVal.bySpecified=true;
					retVal.byValue=this.byValue;
				}
				if(this.rctxSpecified)
				{
					retVal.rctxSpecified=true;
					retVal.rctxValue=this.rctxValue;
				}
				if(this.overrideSpecified)
				{
					retVal.overrideSpecified=true;
					retVal.overrideValue=this.overrideValue;
				}
				if(commonTimeNode != null)
				{
					retVal.commonTimeNode=this.commonTimeNode.Copy();
				}
				else
				{
					retVal.commonTimeNode = null;
				}
				if(targetElement != null)
				{
					retVal.targetElement=this.targetElement.CloneTarget();
				}
				else
				{
					retVal.targetElement = null;
				}
				if(attributeNameList != null)
				{
					retVal.attributeNameList=this.attributeNameList.CloneValues();
				}
				else
				{
					retVal.attributeNameList = null;
				}
				return retVal;
			}
			public override ElementBase CloneElement()
			{
				return CloneSelf();
			}
		}
		internal partial class AnimationValueList:ElementBase
		{
			public AnimationValueList()
			{
			}
			public AnimationValueList(XmlReader reader):base(reader)
			{
				bool skipped = false;
				while(!reader.EOF)
				{
					if(!skipped)
					{
						reader.Read();
					}
					skipped = false;
					if(reader.NodeType != XmlNodeType.Element)
					{
						continue;
					}
					skipped = ProcessElement(reader);
					if(skipped)
					{
						reader.Skip();
						continue;
					}
					switch(reader.LocalName)
					{
						case "tav":
							{
								// The list is created on the first tav child, so an element with
								// no tav children keeps whatever the field held before, which can
								// be null.
								if(timeAnimateValues == null)
								{
									timeAnimateValues = new List<TimeCondition2>();
								}
								XmlReader child = reader.ReadSubtree();
								child.Read();
								TimeCondition2 value = new TimeCondition2(child);
								// Entries are appended in document order, and that order is
								// preserved on write and clone.
								timeAnimateValues.Add(value);
							}
							break;
					}
				}
			}
			protected override void InitializeState()
			{
			}
			protected override void ResetState()
			{
				// ResetState replaces the list with an empty one, dropping all parsed entries.
				timeAnimateValues = new List<TimeCondition2>();
			}
			protected override void ClearState()
			{
			}
			public override void WriteElement(TextWriter writer,string name,WriteContext context,bool declareNamespaces)
			{
				this.WriteElementCore(writer,name,"http://schemas.openxmlformats.org/presentationml/2006/main",context,declareNamespaces);
			}
			public override void WriteElement(TextWriter writer,string name,WriteContext context)
			{
				this.WriteElementCore(writer,name,"http://schemas.openxmlformats.org/presentationml/2006/main",context);
			}
			public override void WriteAttributes(TextWriter w)
			{
			}
			public override void WriteChildren(TextWriter w,WriteContext context)
			{
				this.WriteItems(w,context);
			}
			public void WriteItems(TextWriter w,WriteContext context)
			{
				// A null list writes nothing. Each entry, including a null entry, is preceded by a
				// newline, and only non-null entries produce a tav element.
				if(timeAnimateValues != null)
				{
					foreach(TimeCondition2 value in timeAnimateValues)
					{
						w.Write("\n");
						if(value != null)
						{
							value.Write(w,"tav","http://schemas.openxmlformats.org/presentationml/2006/main",context);
						}
					}
				}
			}
			public AnimationValueList CloneSelf()
			{
				AnimationValueList retVal = new AnimationValueList();
				// Each entry is cloned through CloneElement and cast back to TimeCondition2, so
				// the copy keeps the same count and order as the source.
				foreach(TimeCondition2 value in this.timeAnimateValues)
				{
					retVal.timeAnimateValues.Add((TimeCondition2)value.CloneElement());
				}
				return retVal;
			}
			public override ElementBase CloneElement()
			{
				return CloneSelf();
			}
		}
		internal partial class ColorChoice:ElementBase
		{
			public ColorChoice()
			{
			}
			public ColorChoice(XmlReader reader):base(reader)
			{
				bool skipped = false;
				while(!reader.EOF)
				{
					if(!skipped)
					{
						reader.Read();
					}
					skipped = false;
					if(reader.NodeType != XmlNodeType.Element)
					{
						continue;
					}
					skipped = ProcessElement(reader);
					if(skipped)
					{
						reader.Skip();
						continue;
					}
					// Both hsl and rgb can be parsed and stored, but choice records only the last
					// one seen. For example, hsl followed by rgb leaves both fields set with
					// choice equal to Rgb.
					switch(reader.LocalName)
					{
						case "hsl":
							{
								XmlReader child = reader.ReadSubtree();
								child.Read();
								hslColor = new HslColorElement(child);
								choice = ColorChoice.ColorChoiceKind.Hsl;
							}
							break;
						case "rgb":
							{
								XmlReader child = reader.ReadSubtree();
								child.Read();
								rgbColor = new RgbColorElement(child);
								choice = ColorChoice.ColorChoiceKind.Rgb;
							}
							break;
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
			public override void WriteElement(TextWriter writer,string name,WriteContext context,bool declareNamespaces)
			{
				this.WriteElementCore(writer,name,"http://schemas.openxmlformats.org/presentationml/2006/main",context,declareNamespaces);
			}
			public override void WriteElement(TextWriter writer,string name,WriteContext context)
			{
				this.WriteElementCore(writer,name,"http://schemas.openxmlformats.org/presentationml/2006/main",context);
			}
			public override void WriteAttributes(TextWriter w)
			{
			}
			/// <summary>
			/// WriteRgb and WriteHsl each check choice, so only the colour that matches choice is
			/// written, even when both fields hold values.
			/// </summary>
			public override void WriteChildren(TextWriter w,WriteContext context)
			{
				this.WriteRgb(w,context);
				this.WriteHsl(w,context);
			}
			public void WriteRgb(TextWriter w,WriteContext context)
			{
				if(this.choice == ColorChoice.ColorChoiceKind.Rgb)
				{
					// The newline is written whenever the choice matches, even if the matching
					// colour field is null.
					w.Write("\n");
					if(rgbColor != null)
					{
						rgbColor.Write(w,"rgb","http://schemas.openxmlformats.org/presentationml/2006/main",context);
					}
				}
			}
			public void WriteHsl(TextWriter w,WriteContext context)
			{
				if(this.choice == ColorChoice.ColorChoiceKind.Hsl)
				{
					w.Write("\n");
					if(hslColor != null)
					{
						hslColor.Write(w,"hsl","http://schemas.openxmlformats.org/presentationml/2006/main",context);
					}
				}
			}
			/// <summary>
			/// Both colour fields are cloned regardless of choice, and choice itself is copied.
			/// Writing the clone therefore picks the same colour as the source.
			/// </summary>
			public ColorChoice CloneSelf()
			{
				ColorChoice retVal = new ColorChoice();
				if(this.rgbColor != null)
				{
					retVal.rgbColor=(RgbColorElement)this.rgbColor.CloneColor();
				}
				else
				{
					retVal.rgbColor = null;
				}
				if(this.hslColor != null)
				{
					retVal.hslColor=(HslColorElement)this.hslColor.CloneHsl();
				}
				else
				{
					retVal.hslColor = null;
				}
				retVal.choice=this.choice;
				return retVal;
			}
			public override ElementBase CloneElement()
			{
				return CloneSelf();
			}
		}
}
