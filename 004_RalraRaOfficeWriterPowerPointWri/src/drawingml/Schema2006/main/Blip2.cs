/*
 * Parses, holds, writes and deep-copies a DrawingML element that has optional type and name
 * attributes, an optional nested element of the same class under "cont", and one optional slot for
 * each effect child such as alpha, color, blur, shadow, tint and transform. The XmlReader
 * constructor reads both attributes, then walks the element's descendants and hands each
 * recognized child to its own class through a subtree reader. Writing goes through WriteAttributes
 * and WriteChildren, which emit the attributes and then the children in a fixed order, each child
 * in the main namespace. CloneBlip builds an independent copy by cloning every non-null child with
 * that child's own copy method. The interface Copy methods and CloneElement all lead to CloneBlip.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using BlendedFill = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlendFillChoice;
using UnknownFill = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmptyFillChoice;
using LuminanceEffect = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BrightnessContrastEffect;
using TintEffect = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HueEffect;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class Blip2 : ElementBase, ICopyable2, ICopyable, IElementWriter
	{
		/// <summary>
		/// Namespace passed to every child's Write call and to WriteElementCore, so all children
		/// are written in the DrawingML main namespace.
		/// </summary>
		private const string MainNamespace = "http://schemas.openxmlformats.org/drawingml/2006/main";

		/// <summary>
		/// Parsed type value; typeSpecified records that the attribute was present and not empty,
		/// so WriteAttributes writes it even when it equals the default.
		/// </summary>
		private BlipType type;
		private bool typeSpecified;
		/// <summary>
		/// Name attribute text; it is written and copied only while nameSpecified is true.
		/// </summary>
		private string name;
		private bool nameSpecified;
		/// <summary>
		/// Nested element of this same class, parsed, written and cloned recursively.
		/// </summary>
		private Blip2 cont;
		private GenericEffect effect;
		private BiLevelEffect alphaBiLevel;
		private PassThroughEffect alphaCeiling;
		private PassThroughTextEffect alphaFloor;
		private ColorChoice5 alphaInv;
		private ContainerGroup alphaMod;
		private AmountAttribute alphaModFix;
		private RadiusAttribute alphaOutset;
		private AlphaAttribute alphaRepl;
		private ThresholdEffect biLevel;
		private BlendEffect blend;
		private RadiusEffect blur;
		private ColorChangeEffect clrChange;
		private ColorChoice6 clrRepl;
		private ColorChoiceSequence duotone;
		private FillEffect fill;
		private BlendedFill fillOverlay;
		private ColorChoice7 glow;
		private UnknownFill grayscl;
		private HslColorTransform hsl;
		private OuterShadow2 innerShdw;
		private LuminanceEffect lum;
		private OuterShadowEffect outerShdw;
		private PresetShadowEffect prstShdw;
		private OuterShadow reflection;
		private RelativeOffsetEffect relOff;
		private BlurEffect softEdge;
		private TintEffect tint;
		private Matrix2D xfrm;
		/// <summary>
		/// Ordered list of effect children written before all named slots; its element names come
		/// from the runtime type of each item.
		/// </summary>
		private List<ICopyable> effectList;

		public Blip2()
		{
		}

		public Blip2(XmlReader reader) : base(reader)
		{
			// An attribute that is missing (null) or empty is treated the same way: the field
			// keeps its value and its Specified flag stays false.
			string value = reader.GetAttribute("type", "");
			if (value != null && value.Length > 0)
			{
				type = BlipTypeHelper.Parse(value);
				typeSpecified = true;
			}
			value = reader.GetAttribute("name", "");
			if (value != null && value.Length > 0)
			{
				name = Convert.ToString(value, CultureInfo.InvariantCulture);
				nameSpecified = true;
			}

			// The skipped flag stops the next pass from calling Read after Skip, because Skip
			// already moves the reader past the skipped element onto the following node, and an
			// extra Read would step over that node.
			XmlReader current = reader;
			bool skipped = false;
			while (!current.EOF)
			{
				if (!skipped)
				{
					current.Read();
				}
				skipped = false;
				// Text, whitespace, end tags and other non-element nodes are passed over without
				// any other action.
				if (current.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				// The base class gets each element first; when it returns true, the whole element
				// and its content are skipped and the switch is not reached.
				skipped = ProcessElement(current);
				if (skipped)
				{
					current.Skip();
					continue;
				}
				// Children are matched by local name only, whatever their namespace. A name that
				// is not listed is ignored, and the loop then reads into its content. If a child
				// name appears twice, the later one replaces the earlier one.
				switch (current.LocalName)
				{
					case "cont":
						// Same-class nesting: the nested element is parsed by this constructor
						// through its own subtree reader.
						cont = new Blip2(OpenSubtree(current));
						break;
					case "effect":
						effect = new GenericEffect(OpenSubtree(current));
						break;
					case "alphaBiLevel":
						alphaBiLevel = new BiLevelEffect(OpenSubtree(current));
						break;
					case "alphaCeiling":
						alphaCeiling = new PassThroughEffect(OpenSubtree(current));
						break;
					case "alphaFloor":
						alphaFloor = new PassThroughTextEffect(OpenSubtree(current));
						break;
					case "alphaInv":
						alphaInv = new ColorChoice5(OpenSubtree(current));
						break;
					case "alphaMod":
						alphaMod = new ContainerGroup(OpenSubtree(current));
						break;
					case "alphaModFix":
						alphaModFix = new AmountAttribute(OpenSubtree(current));
						break;
					case "alphaOutset":
						alphaOutset = new RadiusAttribute(OpenSubtree(current));
						break;
					case "alphaRepl":
						alphaRepl = new AlphaAttribute(OpenSubtree(current));
						break;
					case "biLevel":
						biLevel = new ThresholdEffect(OpenSubtree(current));
						break;
					case "blend":
						blend = new BlendEffect(OpenSubtree(current));
						break;
					case "blur":
						blur = new RadiusEffect(OpenSubtree(current));
						break;
					case "clrChange":
						clrChange = new ColorChangeEffect(OpenSubtree(current));
						break;
					case "clrRepl":
						clrRepl = new ColorChoice6(OpenSubtree(current));
						break;
					case "duotone":
						duotone = new ColorChoiceSequence(OpenSubtree(current));
						break;
					case "fill":
						fill = new FillEffect(OpenSubtree(current));
						break;
					case "fillOverlay":
						fillOverlay = new BlendedFill(OpenSubtree(current));
						break;
					case "glow":
						glow = new ColorChoice7(OpenSubtree(current));
						break;
					case "grayscl":
						grayscl = new UnknownFill(OpenSubtree(current));
						break;
					case "hsl":
						hsl = new HslColorTransform(OpenSubtree(current));
						break;
					case "innerShdw":
						innerShdw = new OuterShadow2(OpenSubtree(current));
						break;
					case "lum":
						lum = new LuminanceEffect(OpenSubtree(current));
						break;
					case "outerShdw":
						outerShdw = new OuterShadowEffect(OpenSubtree(current));
						break;
					case "prstShdw":
						prstShdw = new PresetShadowEffect(OpenSubtree(current));
						break;
					case "reflection":
						reflection = new OuterShadow(OpenSubtree(current));
						break;
					case "relOff":
						relOff = new RelativeOffsetEffect(OpenSubtree(current));
						break;
					case "softEdge":
						softEdge = new BlurEffect(OpenSubtree(current));
						break;
					case "tint":
						tint = new TintEffect(OpenSubtree(current));
						break;
					case "xfrm":
						xfrm = new Matrix2D(OpenSubtree(current));
						break;
				}
			}
		}

		/// <summary>
		/// ReadSubtree returns a reader that starts before the current element; the single Read
		/// puts it on the element itself, so the child's constructor can read that element's
		/// attributes at once.
		/// </summary>
		private static XmlReader OpenSubtree(XmlReader reader)
		{
			XmlReader subReader = reader.ReadSubtree();
			subReader.Read();
			return subReader;
		}

		/// <summary>
		/// Puts type back to its default and clears nameSpecified. typeSpecified and the child
		/// slots are not touched.
		/// </summary>
		protected override void ResetState()
		{
			type = BlipTypeHelper.GetDefault();
			nameSpecified = false;
		}

		protected override void InitializeState()
		{
		}

		/// <summary>
		/// Starts a new empty effect list. CloneBlip enumerates this list on the source and adds to
		/// it on the new instance, so the list has to exist on both.
		/// </summary>
		protected override void ClearState()
		{
			effectList = new List<ICopyable>();
		}

		/// <summary>
		/// The get/set pairs store and return the reference as given. Setting null makes the
		/// matching Write method write nothing for that slot except its leading newline.
		/// </summary>
		public RadiusEffect GetBlur()
		{
			return blur;
		}

		public void SetBlur(RadiusEffect value)
		{
			blur = value;
		}

		public BlendedFill GetFillOverlay()
		{
			return fillOverlay;
		}

		public void SetFillOverlay(BlendedFill value)
		{
			fillOverlay = value;
		}

		public ColorChoice7 GetGlow()
		{
			return glow;
		}

		public void SetGlow(ColorChoice7 value)
		{
			glow = value;
		}

		public OuterShadow2 GetInnerShadow()
		{
			return innerShdw;
		}

		public void SetInnerShadow(OuterShadow2 value)
		{
			innerShdw = value;
		}

		public OuterShadowEffect GetOuterShadow()
		{
			return outerShdw;
		}

		public void SetOuterShadow(OuterShadowEffect value)
		{
			outerShdw = value;
		}

		public PresetShadowEffect GetPresetShadow()
		{
			return prstShdw;
		}

		public void SetPresetShadow(PresetShadowEffect value)
		{
			prstShdw = value;
		}

		public OuterShadow GetReflection()
		{
			return reflection;
		}

		public void SetReflection(OuterShadow value)
		{
			reflection = value;
		}

		public BlurEffect GetSoftEdge()
		{
			return softEdge;
		}

		public void SetSoftEdge(BlurEffect value)
		{
			softEdge = value;
		}

		/// <summary>
		/// Passes the tag, MainNamespace and the namespace-declaration flag to the base
		/// WriteElementCore.
		/// </summary>
		public override void WriteElement(TextWriter writer, string tag, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, tag, MainNamespace, context, declareNamespaces);
		}

		/// <summary>
		/// The explicit interface members only forward to the public overrides, so a call through
		/// IElementWriter and a call on the class run the same code.
		/// </summary>
		void IElementWriter.WriteElement(TextWriter writer, string tag, WriteContext context, bool flag)
		{
			WriteElement(writer, tag, context, flag);
		}

		public override void WriteElement(TextWriter writer, string tag, WriteContext context)
		{
			WriteElementCore(writer, tag, MainNamespace, context);
		}

		void IElementWriter.WriteElement(TextWriter writer, string tag, WriteContext context)
		{
			WriteElement(writer, tag, context);
		}

		public override void WriteAttributes(TextWriter writer)
		{
			// type is written when it differs from the default or when it came from the input. For
			// example, a parsed type equal to the default is still written because typeSpecified
			// is true. A default type set without the flag is left out.
			if (BlipTypeHelper.NotEqual(type, BlipTypeHelper.GetDefault()) || typeSpecified)
			{
				writer.Write(" type=\"");
				WriteValue(writer, (object)type);
				writer.Write("\"");
			}
			// name uses only its flag and is not compared with a default, so a name given in the
			// input is always written back.
			if (nameSpecified)
			{
				writer.Write(" name=\"");
				WriteValue(writer, (object)name);
				writer.Write("\"");
			}
		}

		void IElementWriter.WriteAttributes(TextWriter writer)
		{
			WriteAttributes(writer);
		}

		/// <summary>
		/// Fixed output order: effect-list items first, then the named slots from cont through
		/// xfrm. Each named slot writes a newline even when it is empty, so the raw text holds one
		/// line break per slot whether or not it is set.
		/// </summary>
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			WriteEffectList(writer, context);
			WriteCont(writer, context);
			WriteEffect(writer, context);
			WriteAlphaBiLevel(writer, context);
			WriteAlphaCeiling(writer, context);
			WriteAlphaFloor(writer, context);
			WriteAlphaInverse(writer, context);
			WriteAlphaMod(writer, context);
			WriteAlphaModFix(writer, context);
			WriteAlphaOutset(writer, context);
			WriteAlphaReplace(writer, context);
			WriteBiLevel(writer, context);
			WriteBlend(writer, context);
			WriteBlur(writer, context);
			WriteColorChange(writer, context);
			WriteColorReplace(writer, context);
			WriteDuotone(writer, context);
			WriteFill(writer, context);
			WriteFillOverlay(writer, context);
			WriteGlow(writer, context);
			WriteGrayscale(writer, context);
			WriteHsl(writer, context);
			WriteInnerShadow(writer, context);
			// This method writes the lum slot despite its name; it sits between innerShdw and
			// outerShdw in the order.
			IElementWriter2(writer, context);
			WriteOuterShadow(writer, context);
			WritePresetShadow(writer, context);
			WriteReflection(writer, context);
			WriteRelativeOffset(writer, context);
			WriteSoftEdge(writer, context);
			WriteTint(writer, context);
			WriteTransform(writer, context);
		}

		/// <summary>
		/// Every single-child writer below has the same form: a newline, then the child written
		/// with this tag and MainNamespace only when the field is not null.
		/// </summary>
		public void WriteCont(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (cont != null)
			{
				cont.Write(writer, "cont", MainNamespace, context);
			}
		}

		public void WriteEffect(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (effect != null)
			{
				effect.Write(writer, "effect", MainNamespace, context);
			}
		}

		public void WriteAlphaBiLevel(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (alphaBiLevel != null)
			{
				alphaBiLevel.Write(writer, "alphaBiLevel", MainNamespace, context);
			}
		}

		public void WriteAlphaCeiling(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (alphaCeiling != null)
			{
				alphaCeiling.Write(writer, "alphaCeiling", MainNamespace, context);
			}
		}

		public void WriteAlphaFloor(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (alphaFloor != null)
			{
				alphaFloor.Write(writer, "alphaFloor", MainNamespace, context);
			}
		}

		public void WriteAlphaInverse(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (alphaInv != null)
			{
				alphaInv.Write(writer, "alphaInv", MainNamespace, context);
			}
		}

		public void WriteAlphaMod(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (alphaMod != null)
			{
				alphaMod.Write(writer, "alphaMod", MainNamespace, context);
			}
		}

		public void WriteAlphaModFix(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (alphaModFix != null)
			{
				alphaModFix.Write(writer, "alphaModFix", MainNamespace, context);
			}
		}

		public void WriteAlphaOutset(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (alphaOutset != null)
			{
				alphaOutset.Write(writer, "alphaOutset", MainNamespace, context);
			}
		}

		public void WriteAlphaReplace(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (alphaRepl != null)
			{
				alphaRepl.Write(writer, "alphaRepl", MainNamespace, context);
			}
		}

		public void WriteBiLevel(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (biLevel != null)
			{
				biLevel.Write(writer, "biLevel", MainNamespace, context);
			}
		}

		public void WriteBlend(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (blend != null)
			{
				blend.Write(writer, "blend", MainNamespace, context);
			}
		}

		public void WriteBlur(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (blur != null)
			{
				blur.Write(writer, "blur", MainNamespace, context);
			}
		}

		public void WriteColorChange(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (clrChange != null)
			{
				clrChange.Write(writer, "clrChange", MainNamespace, context);
			}
		}

		public void WriteColorReplace(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (clrRepl != null)
			{
				clrRepl.Write(writer, "clrRepl", MainNamespace, context);
			}
		}

		public void WriteDuotone(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (duotone != null)
			{
				duotone.Write(writer, "duotone", MainNamespace, context);
			}
		}

		public void WriteFill(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (fill != null)
			{
				fill.Write(writer, "fill", MainNamespace, context);
			}
		}

		public void WriteFillOverlay(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (fillOverlay != null)
			{
				fillOverlay.Write(writer, "fillOverlay", MainNamespace, context);
			}
		}

		public void WriteGlow(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (glow != null)
			{
				glow.Write(writer, "glow", MainNamespace, context);
			}
		}

		public void WriteGrayscale(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (grayscl != null)
			{
				grayscl.Write(writer, "grayscl", MainNamespace, context);
			}
		}

		public void WriteHsl(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (hsl != null)
			{
				hsl.Write(writer, "hsl", MainNamespace, context);
			}
		}

		public void WriteInnerShadow(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (innerShdw != null)
			{
				innerShdw.Write(writer, "innerShdw", MainNamespace, context);
			}
		}

		public void IElementWriter2(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (lum != null)
			{
				lum.Write(writer, "lum", MainNamespace, context);
			}
		}

		public void WriteOuterShadow(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (outerShdw != null)
			{
				outerShdw.Write(writer, "outerShdw", MainNamespace, context);
			}
		}

		public void WritePresetShadow(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (prstShdw != null)
			{
				prstShdw.Write(writer, "prstShdw", MainNamespace, context);
			}
		}

		public void WriteReflection(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (reflection != null)
			{
				reflection.Write(writer, "reflection", MainNamespace, context);
			}
		}

		public void WriteRelativeOffset(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (relOff != null)
			{
				relOff.Write(writer, "relOff", MainNamespace, context);
			}
		}

		public void WriteSoftEdge(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (softEdge != null)
			{
				softEdge.Write(writer, "softEdge", MainNamespace, context);
			}
		}

		public void WriteTint(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (tint != null)
			{
				tint.Write(writer, "tint", MainNamespace, context);
			}
		}

		public void WriteTransform(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (xfrm != null)
			{
				xfrm.Write(writer, "xfrm", MainNamespace, context);
			}
		}

		/// <summary>
		/// A null list writes nothing at all. Each entry, null ones included, gets a newline, and
		/// only non-null entries are written. For example, a list of [item, null] gives two
		/// newlines and one element.
		/// </summary>
		public void WriteEffectList(TextWriter writer, WriteContext context)
		{
			if (effectList == null)
			{
				return;
			}
			foreach (ICopyable item in effectList)
			{
				writer.Write("\n");
				if (item != null)
				{
					// The tag is looked up from the "EG_Effect" group and the item's runtime type,
					// so the element name follows the concrete class of the stored object.
					item.Write(writer, GetElementName("EG_Effect", item.GetType()), MainNamespace, context);
				}
			}
		}

		/// <summary>
		/// The copy starts from the parameterless constructor and then takes every field. A null
		/// child stays null, and every other child is cloned with its own type's copy method, so
		/// the copy shares no child objects with the source.
		/// </summary>
		public Blip2 CloneBlip()
		{
			Blip2 result = new Blip2();
			result.type = type;
			result.typeSpecified = typeSpecified;
			// name is copied only together with its flag; an unflagged name is left at null in the
			// copy.
			if (nameSpecified)
			{
				result.nameSpecified = true;
				result.name = name;
			}
			// cont is copied by calling CloneBlip again, so a chain of nested elements is copied
			// in full, one level per call.
			result.cont = cont == null ? null : cont.CloneBlip();
			result.effect = effect == null ? null : effect.CloneTyped();
			result.alphaBiLevel = alphaBiLevel == null ? null : alphaBiLevel.CloneBiLevel();
			result.alphaCeiling = alphaCeiling == null ? null : alphaCeiling.CloneTyped();
			result.alphaFloor = alphaFloor == null ? null : alphaFloor.CloneTextElement();
			result.alphaInv = alphaInv == null ? null : alphaInv.DeepCopy();
			result.alphaMod = alphaMod == null ? null : alphaMod.DeepCopy();
			result.alphaModFix = alphaModFix == null ? null : alphaModFix.Duplicate();
			result.alphaOutset = alphaOutset == null ? null : alphaOutset.Duplicate();
			result.alphaRepl = alphaRepl == null ? null : alphaRepl.Duplicate();
			result.biLevel = biLevel == null ? null : biLevel.CloneThreshold();
			result.blend = blend == null ? null : blend.CloneBlend();
			result.blur = blur == null ? null : blur.CloneRadius();
			result.clrChange = clrChange == null ? null : clrChange.CloneColorChange();
			result.clrRepl = clrRepl == null ? null : clrRepl.DeepCopy();
			result.duotone = duotone == null ? null : duotone.DeepCopy();
			result.fill = fill == null ? null : fill.CloneFill();
			result.fillOverlay = fillOverlay == null ? null : fillOverlay.Duplicate();
			result.glow = glow == null ? null : glow.CloneGlow();
			result.grayscl = grayscl == null ? null : grayscl.Duplicate();
			result.hsl = hsl == null ? null : hsl.Clone();
			result.innerShdw = innerShdw == null ? null : innerShdw.Copy();
			result.lum = lum == null ? null : lum.Copy();
			result.outerShdw = outerShdw == null ? null : outerShdw.CloneEffect();
			result.prstShdw = prstShdw == null ? null : prstShdw.CloneCore();
			result.reflection = reflection == null ? null : reflection.Clone();
			result.relOff = relOff == null ? null : relOff.CloneTile();
			result.softEdge = softEdge == null ? null : softEdge.Clone();
			result.tint = tint == null ? null : tint.Copy();
			result.xfrm = xfrm == null ? null : xfrm.CloneMatrix();
			// List entries are copied through ICopyable.Copy and cast back, keeping their order.
			// This step enumerates this instance's list and adds to the copy's list.
			foreach (ICopyable item in effectList)
			{
				result.effectList.Add((ICopyable)item.Copy());
			}
			return result;
		}

		/// <summary>
		/// The three copy entry points (both interface Copy methods and CloneElement) all return
		/// the result of CloneBlip.
		/// </summary>
		ICopyable2 ICopyable2.Copy()
		{
			return CloneBlip();
		}

		ICopyable ICopyable.Copy()
		{
			return CloneBlip();
		}

		public override ElementBase CloneElement()
		{
			return CloneBlip();
		}
	}
}
