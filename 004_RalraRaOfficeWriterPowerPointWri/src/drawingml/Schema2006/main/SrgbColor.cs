/*
 * Reads one color element in the DrawingML main namespace, with a val attribute, from an XmlReader
 * and writes it back out as text. The constructor stores the attribute and each recognized
 * modifier child in a typed property. Children are parsed in any order and matched only by local
 * name. Writing emits the Transforms list first and then the named modifiers in one fixed
 * sequence, so round-tripped output can come out in a different order than it was read. DeepCopy
 * builds a new instance field by field with each child type's own clone method, and both
 * CloneColor and CloneElement go through it. The Transforms list is shared state that ClearState
 * replaces and that WriteTransforms and DeepCopy read.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Linq;
using System.IO;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class SrgbColor : ElementBase, IColorChoice, IElementWriter
	{
		/// <summary>
		/// DeepCopy uses this constructor and then assigns every copied field itself, so it reads
		/// nothing.
		/// </summary>
		public SrgbColor() : base()
		{
		}

		/// <summary>
		/// The reader must be positioned on the color element itself. base(reader) runs first, and
		/// then the val attribute and the children are read from the same reader.
		/// </summary>
		public SrgbColor(XmlReader reader) : base(reader)
		{
			// GetAttribute returns null when val is absent. Together with the length check below,
			// this leaves ValueText and ValueIsSet untouched both for a missing attribute and for
			// val="".
			string s = reader.GetAttribute("val", "");
			if (s != null)
			{
				if (s.Length > 0)
				{
					// Converting a string with the invariant culture returns the same text, so
					// ValueText holds the attribute exactly as written.
					ValueText = Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture);
					ValueIsSet = true;
				}
			}
			XmlReader current = reader;
			// handled records whether the previous pass ended in Skip. Skip already moves the
			// reader past the consumed element, so calling Read again would step over the next
			// sibling.
			bool handled = false;
			while (!current.EOF)
			{
				if (!handled)
				{
					// On the first pass, this Read moves off the color element's own start tag
					// onto its first child node.
					current.Read();
				}

				// handled is reset before every check and stays false for non-element nodes,
				// subtree-parsed children and unknown names, so the next pass calls Read. For an
				// unknown element, that Read steps into its content, and its descendants are then
				// matched by name the same way as direct children.
				handled = false;
				// Text, whitespace, comments and end tags reach the continue with handled already
				// false, so the loop simply advances to the next node.
				if (current.NodeType != XmlNodeType.Element)
				{
					continue;
				}

				// The base class gets the first chance at every element. Whatever it claims is
				// skipped whole, so none of that element's content is matched by name below.
				handled = ProcessElement(current);
				if (handled)
				{
					current.Skip();
				}
				else if (current.LocalName == "tint")
				{
					// Each recognized child is parsed from a subtree reader scoped to that
					// element. The extra Read puts the subtree reader on the child's start tag for
					// the child constructor. Matching uses LocalName alone, so the prefix is
					// ignored, and a repeated name replaces the value stored earlier.
					var ereader = current.ReadSubtree();
					ereader.Read();
					Tint = new StringValueElement(ereader);
				}
				else if (current.LocalName == "shade")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					Shade = new StringValueElement(ereader);
				}
				else if (current.LocalName == "comp")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					Comp = new EmptyElement(ereader);
				}
				else if (current.LocalName == "inv")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					Inv = new PassThroughElement(ereader);
				}
				else if (current.LocalName == "gray")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					// gray is held as an EmptyGraphicFrameLocks, which is why DeepCopy reproduces
					// it with CreateEmpty instead of a clone method.
					Gray = new EmptyGraphicFrameLocks(ereader);
				}
				else if (current.LocalName == "alpha")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					Alpha = new StringValueElement(ereader);
				}
				else if (current.LocalName == "alphaOff")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					AlphaOff = new ValueElement2(ereader);
				}
				else if (current.LocalName == "alphaMod")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					// alphaMod and hueMod share TextValueElement, while alpha, alphaOff, hue and
					// hueOff each use a different wrapper type. Each of these therefore needs its
					// own clone call in DeepCopy.
					AlphaMod = new TextValueElement(ereader);
				}
				else if (current.LocalName == "hue")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					Hue = new IntValueElement3(ereader);
				}
				else if (current.LocalName == "hueOff")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					HueOff = new IntegerAttribute(ereader);
				}
				else if (current.LocalName == "hueMod")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					HueMod = new TextValueElement(ereader);
				}
				else if (current.LocalName == "sat")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					// From sat through blueMod, every entry uses StringAttributeElement, and
					// DeepCopy copies all of them with CloneStringAttribute.
					Sat = new StringAttributeElement(ereader);
				}
				else if (current.LocalName == "satOff")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					SatOff = new StringAttributeElement(ereader);
				}
				else if (current.LocalName == "satMod")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					SatMod = new StringAttributeElement(ereader);
				}
				else if (current.LocalName == "lum")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					Lum = new StringAttributeElement(ereader);
				}
				else if (current.LocalName == "lumMod")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					LumMod = new StringAttributeElement(ereader);
				}
				else if (current.LocalName == "lumOff")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					LumOff = new StringAttributeElement(ereader);
				}
				else if (current.LocalName == "red")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					Red = new StringAttributeElement(ereader);
				}
				else if (current.LocalName == "redOff")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					RedOff = new StringAttributeElement(ereader);
				}
				else if (current.LocalName == "redMod")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					RedMod = new StringAttributeElement(ereader);
				}
				else if (current.LocalName == "green")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					Green = new StringAttributeElement(ereader);
				}
				else if (current.LocalName == "greenOff")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					GreenOff = new StringAttributeElement(ereader);
				}
				else if (current.LocalName == "greenMod")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					GreenMod = new StringAttributeElement(ereader);
				}
				else if (current.LocalName == "blue")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					Blue = new StringAttributeElement(ereader);
				}
				else if (current.LocalName == "blueOff")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					BlueOff = new StringAttributeElement(ereader);
				}
				else if (current.LocalName == "blueMod")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					BlueMod = new StringAttributeElement(ereader);
				}
				else if (current.LocalName == "gamma")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					// gamma is read into a ColorModifierSet and copied later with that type's Copy
					// method.
					Gamma = new ColorModifierSet(ereader);
				}
				else if (current.LocalName == "invGamma")
				{
					var ereader = current.ReadSubtree();
					ereader.Read();
					InvGamma = new InverseGammaTransform(ereader);
				}
			}
		}

		/// <summary>
		/// This class has no per-instance state to reset, so the override does nothing.
		/// </summary>
		protected override void ResetState()
		{
		}

		/// <summary>
		/// Nothing needs initializing beyond what the base class does, so this override is empty
		/// too.
		/// </summary>
		protected override void InitializeState()
		{
		}

		protected override void ClearState()
		{
			// The list is replaced rather than cleared, so a reference to the old list keeps its
			// entries. WriteTransforms and DeepCopy both read the list stored here.
			Transforms = new List<ColorTransformChoice>();
		}

		/// <summary>
		/// Each get_/set_ pair is a plain accessor: the getter returns the stored child object and
		/// the setter stores the given reference without cloning or validation. Passing null
		/// removes the child, and its Write method then emits only a newline.
		/// </summary>
		public StringValueElement get_Tint()
		{
			return Tint;
		}

		public void set_Tint(StringValueElement value)
		{
			Tint = value;
		}

		public StringValueElement get_Shade()
		{
			return Shade;
		}

		public void set_Shade(StringValueElement value)
		{
			Shade = value;
		}

		public EmptyElement get_Comp()
		{
			return Comp;
		}

		public void set_Comp(EmptyElement value)
		{
			Comp = value;
		}

		public PassThroughElement get_Inv()
		{
			return Inv;
		}

		public void set_Inv(PassThroughElement value)
		{
			Inv = value;
		}

		public EmptyGraphicFrameLocks get_Gray()
		{
			return Gray;
		}

		public void set_Gray(EmptyGraphicFrameLocks value)
		{
			Gray = value;
		}

		public StringValueElement get_Alpha()
		{
			return Alpha;
		}

		public void set_Alpha(StringValueElement value)
		{
			Alpha = value;
		}

		public ValueElement2 get_AlphaOff()
		{
			return AlphaOff;
		}

		public void set_AlphaOff(ValueElement2 value)
		{
			AlphaOff = value;
		}

		public TextValueElement get_AlphaMod()
		{
			return AlphaMod;
		}

		public void set_AlphaMod(TextValueElement value)
		{
			AlphaMod = value;
		}

		public IntValueElement3 get_Hue()
		{
			return Hue;
		}

		public void set_Hue(IntValueElement3 value)
		{
			Hue = value;
		}

		public IntegerAttribute get_HueOff()
		{
			return HueOff;
		}

		public void set_HueOff(IntegerAttribute value)
		{
			HueOff = value;
		}

		public TextValueElement get_HueMod()
		{
			return HueMod;
		}

		public void set_HueMod(TextValueElement value)
		{
			HueMod = value;
		}

		public StringAttributeElement get_Sat()
		{
			return Sat;
		}

		public void set_Sat(StringAttributeElement value)
		{
			Sat = value;
		}

		public StringAttributeElement get_SatOff()
		{
			return SatOff;
		}

		public void set_SatOff(StringAttributeElement value)
		{
			SatOff = value;
		}

		public StringAttributeElement get_SatMod()
		{
			return SatMod;
		}

		public void set_SatMod(StringAttributeElement value)
		{
			SatMod = value;
		}

		public StringAttributeElement get_Lum()
		{
			return Lum;
		}

		public void set_Lum(StringAttributeElement value)
		{
			Lum = value;
		}

		public StringAttributeElement get_LumMod()
		{
			return LumMod;
		}

		public void set_LumMod(StringAttributeElement value)
		{
			LumMod = value;
		}

		public StringAttributeElement get_LumOff()
		{
			return LumOff;
		}

		public void set_LumOff(StringAttributeElement value)
		{
			LumOff = value;
		}

		public StringAttributeElement get_Red()
		{
			return Red;
		}

		public void set_Red(StringAttributeElement value)
		{
			Red = value;
		}

		public StringAttributeElement get_RedOff()
		{
			return RedOff;
		}

		public void set_RedOff(StringAttributeElement value)
		{
			RedOff = value;
		}

		public StringAttributeElement get_RedMod()
		{
			return RedMod;
		}

		public void set_RedMod(StringAttributeElement value)
		{
			RedMod = value;
		}

		public StringAttributeElement get_Green()
		{
			return Green;
		}

		public void set_Green(StringAttributeElement value)
		{
			Green = value;
		}

		public StringAttributeElement get_GreenOff()
		{
			return GreenOff;
		}

		public void set_GreenOff(StringAttributeElement value)
		{
			GreenOff = value;
		}

		public StringAttributeElement get_GreenMod()
		{
			return GreenMod;
		}

		public void set_GreenMod(StringAttributeElement value)
		{
			GreenMod = value;
		}

		public StringAttributeElement get_Blue()
		{
			return Blue;
		}

		public void set_Blue(StringAttributeElement value)
		{
			Blue = value;
		}

		public StringAttributeElement get_BlueOff()
		{
			return BlueOff;
		}

		public void set_BlueOff(StringAttributeElement value)
		{
			BlueOff = value;
		}

		public StringAttributeElement get_BlueMod()
		{
			return BlueMod;
		}

		public void set_BlueMod(StringAttributeElement value)
		{
			BlueMod = value;
		}

		public ColorModifierSet get_Gamma()
		{
			return Gamma;
		}

		public void set_Gamma(ColorModifierSet value)
		{
			Gamma = value;
		}

		public InverseGammaTransform get_InvGamma()
		{
			return InvGamma;
		}

		public void set_InvGamma(InverseGammaTransform value)
		{
			InvGamma = value;
		}

		public override void WriteElement(TextWriter writer, string elementName, WriteContext context, bool declareNamespaces)
		{
			// Both overloads fix the namespace to DrawingML main and pass the caller's element
			// name through, so the parent decides the tag. This overload also forwards
			// declareNamespaces to WriteElementCore.
			WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
		{
			// This overload is the same as the one above but leaves namespace declaration to
			// WriteElementCore's other overload.
			WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		public override void WriteAttributes(TextWriter writer)
		{
			// val is written whether or not ValueIsSet is true, so an instance built by the
			// parameterless constructor still emits val with whatever ValueText holds. The text
			// goes through ElementBase.WriteValue rather than straight to the writer.
			writer.Write(" val=\"");
			ElementBase.WriteValue(writer, ValueText);
			writer.Write("\"");
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			// Transforms come first, then the 28 named modifiers in this fixed sequence, whatever
			// order they were parsed in. Every named writer emits a newline even when its child is
			// null. For example, with no transforms and only Alpha set, the body is 28 newline
			// characters with the alpha element written right after the sixth one.
			WriteTransforms(writer, context);
			WriteTint(writer, context);
			WriteShade(writer, context);
			WriteComp(writer, context);
			WriteInv(writer, context);
			WriteGray(writer, context);
			WriteAlpha(writer, context);
			WriteAlphaOff(writer, context);
			WriteAlphaMod(writer, context);
			WriteHue(writer, context);
			WriteHueOff(writer, context);
			WriteHueMod(writer, context);
			WriteSat(writer, context);
			WriteSatOff(writer, context);
			WriteSatMod(writer, context);
			// In this output sequence lumMod precedes lumOff, the same order the constructor's
			// checks use for those two.
			WriteLum(writer, context);
			WriteLumMod(writer, context);
			WriteLumOff(writer, context);
			WriteRed(writer, context);
			WriteRedOff(writer, context);
			WriteRedMod(writer, context);
			WriteGreen(writer, context);
			WriteGreenOff(writer, context);
			WriteGreenMod(writer, context);
			WriteBlue(writer, context);
			WriteBlueOff(writer, context);
			WriteBlueMod(writer, context);
			WriteGamma(writer, context);
			WriteInvGamma(writer, context);
		}

		public void WriteTint(TextWriter writer, WriteContext context)
		{
			// The newline comes before the null check, and every WriteX method below follows this
			// pattern: line break first, then the child under its fixed local name in the
			// DrawingML main namespace only when it is non-null.
			writer.Write("\n");
			if (Tint != null)
			{
				Tint.Write(writer, "tint", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteShade(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (Shade != null)
			{
				Shade.Write(writer, "shade", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteComp(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (Comp != null)
			{
				Comp.Write(writer, "comp", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteInv(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (Inv != null)
			{
				Inv.Write(writer, "inv", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteGray(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (Gray != null)
			{
				Gray.Write(writer, "gray", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteAlpha(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (Alpha != null)
			{
				Alpha.Write(writer, "alpha", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteAlphaOff(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (AlphaOff != null)
			{
				AlphaOff.Write(writer, "alphaOff", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteAlphaMod(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (AlphaMod != null)
			{
				AlphaMod.Write(writer, "alphaMod", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteHue(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (Hue != null)
			{
				Hue.Write(writer, "hue", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteHueOff(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (HueOff != null)
			{
				HueOff.Write(writer, "hueOff", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteHueMod(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (HueMod != null)
			{
				HueMod.Write(writer, "hueMod", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteSat(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (Sat != null)
			{
				Sat.Write(writer, "sat", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteSatOff(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (SatOff != null)
			{
				SatOff.Write(writer, "satOff", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteSatMod(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (SatMod != null)
			{
				SatMod.Write(writer, "satMod", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteLum(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (Lum != null)
			{
				Lum.Write(writer, "lum", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteLumMod(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (LumMod != null)
			{
				LumMod.Write(writer, "lumMod", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteLumOff(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (LumOff != null)
			{
				LumOff.Write(writer, "lumOff", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteRed(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (Red != null)
			{
				Red.Write(writer, "red", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteRedOff(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (RedOff != null)
			{
				RedOff.Write(writer, "redOff", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteRedMod(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (RedMod != null)
			{
				RedMod.Write(writer, "redMod", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteGreen(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (Green != null)
			{
				Green.Write(writer, "green", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteGreenOff(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (GreenOff != null)
			{
				GreenOff.Write(writer, "greenOff", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteGreenMod(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (GreenMod != null)
			{
				GreenMod.Write(writer, "greenMod", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteBlue(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (Blue != null)
			{
				Blue.Write(writer, "blue", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteBlueOff(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (BlueOff != null)
			{
				BlueOff.Write(writer, "blueOff", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteBlueMod(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (BlueMod != null)
			{
				BlueMod.Write(writer, "blueMod", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteGamma(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (Gamma != null)
			{
				Gamma.Write(writer, "gamma", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteInvGamma(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (InvGamma != null)
			{
				InvGamma.Write(writer, "invGamma", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteTransforms(TextWriter writer, WriteContext context)
		{
			// When the list is null, nothing is written, not even a newline.
			if (Transforms == null)
			{
				return;
			}

			foreach (ColorTransformChoice transform in Transforms)
			{
				// Each entry adds a newline, a null entry included, but only non-null entries
				// produce an element.
				writer.Write("\n");
				if (transform != null)
				{
					// The tag name comes from GetElementName for the EG_ColorTransform group and
					// the entry's runtime type, so each transform is written under the name mapped
					// to its class rather than a fixed string.
					transform.Write(writer, GetElementName("EG_ColorTransform", transform.GetType()), "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}

		/// <summary>
		/// Builds a separate instance by calling a type-specific clone method on each non-null
		/// child, and null children stay null. ValueText and ValueIsSet are copied as they are, so
		/// a copy of an instance whose val was never read still reports ValueIsSet unset.
		/// </summary>
		public SrgbColor DeepCopy()
		{
			SrgbColor copy = new SrgbColor();
			copy.ValueText = ValueText;
			copy.ValueIsSet = ValueIsSet;
			copy.Tint = (Tint == null) ? null : Tint.CloneStringValue();
			copy.Shade = (Shade == null) ? null : Shade.CloneStringValue();
			copy.Comp = (Comp == null) ? null : Comp.CloneTyped();
			copy.Inv = (Inv == null) ? null : Inv.ClonePassThrough();
			// Gray is the only child reproduced with CreateEmpty instead of a clone method.
			copy.Gray = (Gray == null) ? null : Gray.CreateEmpty();
			copy.Alpha = (Alpha == null) ? null : Alpha.CloneStringValue();
			copy.AlphaOff = (AlphaOff == null) ? null : AlphaOff.CloneValue();
			copy.AlphaMod = (AlphaMod == null) ? null : AlphaMod.CloneTextValue();
			copy.Hue = (Hue == null) ? null : Hue.CloneIntValue();
			copy.HueOff = (HueOff == null) ? null : HueOff.Duplicate();
			copy.HueMod = (HueMod == null) ? null : HueMod.CloneTextValue();
			copy.Sat = (Sat == null) ? null : Sat.CloneStringAttribute();
			copy.SatOff = (SatOff == null) ? null : SatOff.CloneStringAttribute();
			copy.SatMod = (SatMod == null) ? null : SatMod.CloneStringAttribute();
			copy.Lum = (Lum == null) ? null : Lum.CloneStringAttribute();
			copy.LumMod = (LumMod == null) ? null : LumMod.CloneStringAttribute();
			copy.LumOff = (LumOff == null) ? null : LumOff.CloneStringAttribute();
			copy.Red = (Red == null) ? null : Red.CloneStringAttribute();
			copy.RedOff = (RedOff == null) ? null : RedOff.CloneStringAttribute();
			copy.RedMod = (RedMod == null) ? null : RedMod.CloneStringAttribute();
			copy.Green = (Green == null) ? null : Green.CloneStringAttribute();
			copy.GreenOff = (GreenOff == null) ? null : GreenOff.CloneStringAttribute();
			copy.GreenMod = (GreenMod == null) ? null : GreenMod.CloneStringAttribute();
			copy.Blue = (Blue == null) ? null : Blue.CloneStringAttribute();
			copy.BlueOff = (BlueOff == null) ? null : BlueOff.CloneStringAttribute();
			copy.BlueMod = (BlueMod == null) ? null : BlueMod.CloneStringAttribute();
			// Gamma and InvGamma use their own Copy and CloneInvGamma methods, matching the types
			// the constructor assigned to them.
			copy.Gamma = (Gamma == null) ? null : Gamma.Copy();
			copy.InvGamma = (InvGamma == null) ? null : InvGamma.CloneInvGamma();
			// Each transform is recreated with CreateBaseElement and cast back to
			// ColorTransformChoice. The loop needs this instance's Transforms list to be non-null
			// and the new copy's list to exist after construction. Entries are appended in order,
			// so the copy writes its transforms in the same sequence as the original.
			foreach (ColorTransformChoice transform in Transforms)
			{
				copy.Transforms.Add((ColorTransformChoice)transform.CreateBaseElement());
			}

			return copy;
		}

		public IColorChoice CloneColor()
		{
			// This satisfies IColorChoice by returning a DeepCopy, so a caller holding only the
			// interface still gets a separate SrgbColor whose children are independent clones.
			return DeepCopy();
		}

		public override ElementBase CloneElement()
		{
			// ElementBase's cloning hook, which gives the same result as CloneColor. Both paths
			// share DeepCopy, so a field added to the class needs copying only there.
			return DeepCopy();
		}
	}
}
