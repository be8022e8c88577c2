/*
 * Reads and writes a DrawingML scheme-color element: an optional val attribute plus any of a fixed
 * set of color-modifier children such as tint, shade, alpha, hue, sat, lum, the red, green and
 * blue families and gamma. The XmlReader constructor parses val, then walks the remaining nodes,
 * gives ProcessElement the first look at each element, and builds each recognized child from its
 * own subtree reader into a dedicated field. On output, WriteAttributes emits val and
 * WriteChildren emits the transforms list followed by one slot per field in a fixed order,
 * skipping null fields. Clone builds a deep copy field by field, and the interface and base clone
 * methods both route to it.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
	internal partial class SchemeColor : ElementBase, IColorChoice, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter {
		/// <summary>
		/// Namespace passed for this element by both WriteElement overloads and for every child
		/// written by the Write helpers, so all emitted children share it.
		/// </summary>
		private const string DrawingMLNamespace = "http://schemas.openxmlformats.org/drawingml/2006/main";

		/// <summary>
		/// Builds an instance without parsing anything; Clone uses it and then assigns every field
		/// directly.
		/// </summary>
		public SchemeColor() {
		}

		/// <summary>
		/// Expects the reader to be on the scheme-color start element, because val is read with
		/// GetAttribute before any Read call. Only a non-empty val is parsed and marks hasValue; a
		/// missing or empty attribute leaves hasValue as it was, so WriteAttributes then omits val.
		/// </summary>
		public SchemeColor(XmlReader sourceReader) : base(sourceReader) {
			string valueText = sourceReader.GetAttribute("val", string.Empty);
			// GetAttribute returns null for a missing attribute, so both a missing and an empty
			// val are treated as absent.
			if (valueText != null && valueText.Length > 0) {
				colorValue = SchemeColorValueParser.Parse(valueText);
				hasValue = true;
			}

			XmlReader reader = sourceReader;
			// Records that the previous step called Skip. Skip already moves the reader to the
			// next node, so calling Read as well would step over that node without examining it.
			bool skipped = false;
			// The loop stops only at EOF, so it consumes everything the reader has left. The
			// readers that ReadChild hands to child constructors are subtrees, so for them EOF
			// comes at the child's own end tag.
			while (!reader.EOF) {
				if (!skipped) {
					// On the first pass this moves off the scheme-color element itself onto its
					// first child or content node.
					reader.Read();
				}
				skipped = false;
				// Text, whitespace, comments and end tags all fall through here; only element
				// nodes reach ProcessElement and the switch.
				if (reader.NodeType != XmlNodeType.Element) {
					continue;
				}
				// ProcessElement sees every element first. When it returns true, the element
				// counts as handled, its whole subtree is skipped, and the switch never sees it.
				skipped = this.ProcessElement(reader);
				if (skipped) {
					reader.Skip();
					continue;
				}
				// Matching uses LocalName only, so the namespace is not checked. An element whose
				// name is not listed gets no action, and the next Read steps into its content, so
				// the same switch also examines its descendants.
				switch (reader.LocalName) {
					// Each known child is built from a subtree reader over that child alone. If a
					// child name appears twice, the later one replaces the earlier field value, so
					// only the last occurrence is kept.
					case "tint": tint = new StringValueElement(ReadChild(reader)); break;
					case "shade": shade = new StringValueElement(ReadChild(reader)); break;
					case "comp": comp = new EmptyElement(ReadChild(reader)); break;
					case "inv": inverse = new PassThroughElement(ReadChild(reader)); break;
					case "gray": gray = new EmptyGraphicFrameLocks(ReadChild(reader)); break;
					case "alpha": alpha = new StringValueElement(ReadChild(reader)); break;
					case "alphaOff": alphaOffset = new ValueElement2(ReadChild(reader)); break;
					case "alphaMod": alphaMod = new TextValueElement(ReadChild(reader)); break;
					case "hue": hue = new IntValueElement3(ReadChild(reader)); break;
					case "hueOff": hueOffset = new IntegerAttribute(ReadChild(reader)); break;
					case "hueMod": hueMod = new TextValueElement(ReadChild(reader)); break;
					case "sat": saturation = new StringAttributeElement(ReadChild(reader)); break;
					case "satOff": saturationOffset = new StringAttributeElement(ReadChild(reader)); break;
					case "satMod": saturationMod = new StringAttributeElement(ReadChild(reader)); break;
					case "lum": luminance = new StringAttributeElement(ReadChild(reader)); break;
					case "lumMod": luminanceMod = new StringAttributeElement(ReadChild(reader)); break;
					case "lumOff": luminanceOffset = new StringAttributeElement(ReadChild(reader)); break;
					case "red": red = new StringAttributeElement(ReadChild(reader)); break;
					case "redOff": redOffset = new StringAttributeElement(ReadChild(reader)); break;
					case "redMod": redMod = new StringAttributeElement(ReadChild(reader)); break;
					case "green": green = new StringAttributeElement(ReadChild(reader)); break;
					case "greenOff": greenOffset = new StringAttributeElement(ReadChild(reader)); break;
					case "greenMod": greenMod = new StringAttributeElement(ReadChild(reader)); break;
					case "blue": blue = new StringAttributeElement(ReadChild(reader)); break;
					case "blueOff": blueOffset = new StringAttributeElement(ReadChild(reader)); break;
					case "blueMod": blueMod = new StringAttributeElement(ReadChild(reader)); break;
					case "gamma": gamma = new ColorModifierSet(ReadChild(reader)); break;
					case "invGamma": inverseGamma = new InverseGammaTransform(ReadChild(reader)); break;
				}
			}
		}

		/// <summary>
		/// ReadSubtree returns a reader in its initial state, and the single Read moves it onto the
		/// child's start element. That is where child constructors such as this one read their
		/// attributes. The returned reader ends at that child's end tag.
		/// </summary>
		private static XmlReader ReadChild(XmlReader reader) {
			XmlReader subtree = reader.ReadSubtree();
			subtree.Read();
			return subtree;
		}

		protected override void ResetState() {
		}

		protected override void InitializeState() {
		}

		/// <summary>
		/// Starts a fresh, empty transforms list. The XmlReader constructor adds nothing to it,
		/// while WriteTransforms and Clone both iterate it.
		/// </summary>
		protected override void ClearState() {
			transforms = new List<ColorTransformChoice>();
		}

		/// <summary>
		/// These properties read and replace their fields directly, with no checks. Setting one to
		/// null removes that child from the output, because each Write helper skips a null field.
		/// </summary>
		public StringValueElement Tint { get { return tint; } set { tint = value; } }
		public StringValueElement Shade { get { return shade; } set { shade = value; } }
		public EmptyElement Comp { get { return comp; } set { comp = value; } }
		public PassThroughElement Inverse { get { return inverse; } set { inverse = value; } }
		public EmptyGraphicFrameLocks Gray { get { return gray; } set { gray = value; } }
		public StringValueElement Alpha { get { return alpha; } set { alpha = value; } }
		public ValueElement2 AlphaOffset { get { return alphaOffset; } set { alphaOffset = value; } }
		public TextValueElement AlphaMod { get { return alphaMod; } set { alphaMod = value; } }
		public IntValueElement3 Hue { get { return hue; } set { hue = value; } }
		public IntegerAttribute HueOffset { get { return hueOffset; } set { hueOffset = value; } }
		public TextValueElement HueMod { get { return hueMod; } set { hueMod = value; } }
		public StringAttributeElement Saturation { get { return saturation; } set { saturation = value; } }
		public StringAttributeElement SaturationOffset { get { return saturationOffset; } set { saturationOffset = value; } }
		public StringAttributeElement SaturationMod { get { return saturationMod; } set { saturationMod = value; } }
		public StringAttributeElement Luminance { get { return luminance; } set { luminance = value; } }
		public StringAttributeElement LuminanceMod { get { return luminanceMod; } set { luminanceMod = value; } }
		public StringAttributeElement LuminanceOffset { get { return luminanceOffset; } set { luminanceOffset = value; } }
		public StringAttributeElement Red { get { return red; } set { red = value; } }
		public StringAttributeElement RedOffset { get { return redOffset; } set { redOffset = value; } }
		public StringAttributeElement RedMod { get { return redMod; } set { redMod = value; } }
		public StringAttributeElement Green { get { return green; } set { green = value; } }
		public StringAttributeElement GreenOffset { get { return greenOffset; } set { greenOffset = value; } }
		public StringAttributeElement GreenMod { get { return greenMod; } set { greenMod = value; } }
		public StringAttributeElement Blue { get { return blue; } set { blue = value; } }
		public StringAttributeElement BlueOffset { get { return blueOffset; } set { blueOffset = value; } }
		public StringAttributeElement BlueMod { get { return blueMod; } set { blueMod = value; } }
		public ColorModifierSet Gamma { get { return gamma; } set { gamma = value; } }
		public InverseGammaTransform InverseGamma { get { return inverseGamma; } set { inverseGamma = value; } }

		/// <summary>
		/// Both overloads write this element in the DrawingML namespace. This one also passes the
		/// declareNamespaces flag through unchanged.
		/// </summary>
		public override void WriteElement(TextWriter writer, String elementName, WriteContext context, bool declareNamespaces) {
			this.WriteElementCore(writer, elementName, DrawingMLNamespace, context, declareNamespaces);
		}

		public override void WriteElement(TextWriter writer, String elementName, WriteContext context) {
			this.WriteElementCore(writer, elementName, DrawingMLNamespace, context);
		}

		/// <summary>
		/// "val" is written when a value was parsed.
		/// </summary>
		public override void WriteAttributes(TextWriter writer) {
			// For a parsed val, the output is a leading space, then val=", then the text
			// ElementBase.WriteValue produces from colorValue, then a closing quote. The leading
			// space separates the attribute from whatever was written before it.
			if (hasValue) {
				writer.Write(" val=\"");
				ElementBase.WriteValue(writer, (object)colorValue);
				writer.Write("\"");
			}
		}

		/// <summary>
		/// This sequence fixes the output order no matter what order the children had in the input:
		/// transforms first, then tint, shade and so on down to invGamma. Every field helper writes
		/// a newline even when its field is null, so an element with no children and a null or
		/// empty transforms list still gets 28 newlines.
		/// </summary>
		public override void WriteChildren(TextWriter writer, WriteContext context) {
			this.WriteTransforms(writer, context);
			this.WriteTint(writer, context);
			this.WriteShade(writer, context);
			this.WriteComp(writer, context);
			this.WriteInverse(writer, context);
			this.WriteGray(writer, context);
			this.WriteAlpha(writer, context);
			this.WriteAlphaOffset(writer, context);
			this.WriteAlphaMod(writer, context);
			this.WriteHue(writer, context);
			this.WriteHueOffset(writer, context);
			this.WriteHueMod(writer, context);
			this.WriteSaturation(writer, context);
			this.WriteSaturationOffset(writer, context);
			this.WriteSaturationMod(writer, context);
			this.WriteLuminance(writer, context);
			this.WriteLuminanceMod(writer, context);
			this.WriteLuminanceOffset(writer, context);
			this.WriteRed(writer, context);
			this.WriteRedOffset(writer, context);
			this.WriteRedMod(writer, context);
			this.WriteGreen(writer, context);
			this.WriteGreenOffset(writer, context);
			this.WriteGreenMod(writer, context);
			this.WriteBlue(writer, context);
			this.WriteBlueOffset(writer, context);
			this.WriteBlueMod(writer, context);
			this.WriteGamma(writer, context);
			this.WriteInverseGamma(writer, context);
		}

		/// <summary>
		/// Writes a newline, then writes the tint child under the element name tint in the
		/// DrawingML namespace if it is set. Each of the other field helpers follows the same
		/// pattern with its own field and element name.
		/// </summary>
		public void WriteTint(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (tint != null) tint.Write(sourceWriter, "tint", DrawingMLNamespace, resources);
		}

		public void WriteShade(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (shade != null) shade.Write(sourceWriter, "shade", DrawingMLNamespace, resources);
		}

		public void WriteComp(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (comp != null) comp.Write(sourceWriter, "comp", DrawingMLNamespace, resources);
		}

		/// <summary>
		/// The element name written is the short schema form inv, not the property name Inverse.
		/// The same applies to alphaOff, hueOff, sat, satOff, lum, lumMod, lumOff, invGamma and the
		/// color offset names.
		/// </summary>
		public void WriteInverse(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (inverse != null) inverse.Write(sourceWriter, "inv", DrawingMLNamespace, resources);
		}

		public void WriteGray(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (gray != null) gray.Write(sourceWriter, "gray", DrawingMLNamespace, resources);
		}

		public void WriteAlpha(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (alpha != null) alpha.Write(sourceWriter, "alpha", DrawingMLNamespace, resources);
		}

		public void WriteAlphaOffset(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (alphaOffset != null) alphaOffset.Write(sourceWriter, "alphaOff", DrawingMLNamespace, resources);
		}

		public void WriteAlphaMod(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (alphaMod != null) alphaMod.Write(sourceWriter, "alphaMod", DrawingMLNamespace, resources);
		}

		public void WriteHue(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (hue != null) hue.Write(sourceWriter, "hue", DrawingMLNamespace, resources);
		}

		/// <summary>
		/// The hueOff name is written together with whatever IntegerAttribute.Write produces for
		/// the stored value. The parent adds nothing besides the name, namespace and leading
		/// newline.
		/// </summary>
		public void WriteHueOffset(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (hueOffset != null) hueOffset.Write(sourceWriter, "hueOff", DrawingMLNamespace, resources);
		}

		public void WriteHueMod(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (hueMod != null) hueMod.Write(sourceWriter, "hueMod", DrawingMLNamespace, resources);
		}

		public void WriteSaturation(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (saturation != null) saturation.Write(sourceWriter, "sat", DrawingMLNamespace, resources);
		}

		public void WriteSaturationOffset(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (saturationOffset != null) saturationOffset.Write(sourceWriter, "satOff", DrawingMLNamespace, resources);
		}

		public void WriteSaturationMod(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (saturationMod != null) saturationMod.Write(sourceWriter, "satMod", DrawingMLNamespace, resources);
		}

		public void WriteLuminance(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (luminance != null) luminance.Write(sourceWriter, "lum", DrawingMLNamespace, resources);
		}

		public void WriteLuminanceMod(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (luminanceMod != null) luminanceMod.Write(sourceWriter, "lumMod", DrawingMLNamespace, resources);
		}

		public void WriteLuminanceOffset(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (luminanceOffset != null) luminanceOffset.Write(sourceWriter, "lumOff", DrawingMLNamespace, resources);
		}

		public void WriteRed(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (red != null) red.Write(sourceWriter, "red", DrawingMLNamespace, resources);
		}

		public void WriteRedOffset(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (redOffset != null) redOffset.Write(sourceWriter, "redOff", DrawingMLNamespace, resources);
		}

		public void WriteRedMod(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (redMod != null) redMod.Write(sourceWriter, "redMod", DrawingMLNamespace, resources);
		}

		public void WriteGreen(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (green != null) green.Write(sourceWriter, "green", DrawingMLNamespace, resources);
		}

		public void WriteGreenOffset(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (greenOffset != null) greenOffset.Write(sourceWriter, "greenOff", DrawingMLNamespace, resources);
		}

		public void WriteGreenMod(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (greenMod != null) greenMod.Write(sourceWriter, "greenMod", DrawingMLNamespace, resources);
		}

		public void WriteBlue(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (blue != null) blue.Write(sourceWriter, "blue", DrawingMLNamespace, resources);
		}

		public void WriteBlueOffset(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (blueOffset != null) blueOffset.Write(sourceWriter, "blueOff", DrawingMLNamespace, resources);
		}

		public void WriteBlueMod(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (blueMod != null) blueMod.Write(sourceWriter, "blueMod", DrawingMLNamespace, resources);
		}

		/// <summary>
		/// The gamma slot is filled from a ColorModifierSet, because the constructor builds that
		/// type for the gamma element. Any replacement value must be of that type too.
		/// </summary>
		public void WriteGamma(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (gamma != null) gamma.Write(sourceWriter, "gamma", DrawingMLNamespace, resources);
		}

		/// <summary>
		/// This is the last call in WriteChildren, so invGamma is always the final child written
		/// when it is present.
		/// </summary>
		public void WriteInverseGamma(TextWriter sourceWriter, WriteContext resources) {
			sourceWriter.Write("\n");
			if (inverseGamma != null) inverseGamma.Write(sourceWriter, "invGamma", DrawingMLNamespace, resources);
		}

		/// <summary>
		/// A null list writes nothing, not even a newline. Otherwise each entry gets a newline, and
		/// a null entry gets only that newline. A non-null entry is written under the name that
		/// GetElementName resolves from the group name EG_ColorTransform and the entry's runtime
		/// type, so the element name follows the object's class.
		/// </summary>
		public void WriteTransforms(TextWriter sourceWriter, WriteContext resources) {
			if (transforms == null) {
				return;
			}
			foreach (ColorTransformChoice transform in transforms) {
				sourceWriter.Write("\n");
				if (transform != null) {
					transform.Write(sourceWriter, this.GetElementName("EG_ColorTransform", transform.GetType()), DrawingMLNamespace, resources);
				}
			}
		}

		/// <summary>
		/// Deep copy: the parsed value and the hasValue flag are copied as they are. Each child is
		/// copied through its own type's clone method, and a null child stays null in the copy.
		/// </summary>
		public SchemeColor Clone() {
			SchemeColor copy = new SchemeColor();
			// colorValue and hasValue are copied together, so the clone writes val exactly when
			// the source would.
			copy.colorValue = colorValue;
			copy.hasValue = hasValue;
			copy.tint = tint == null ? null : tint.CloneStringValue();
			copy.shade = shade == null ? null : shade.CloneStringValue();
			copy.comp = comp == null ? null : comp.CloneTyped();
			copy.inverse = inverse == null ? null : inverse.ClonePassThrough();
			copy.gray = gray == null ? null : gray.CreateEmpty();
			copy.alpha = alpha == null ? null : alpha.CloneStringValue();
			copy.alphaOffset = alphaOffset == null ? null : alphaOffset.CloneValue();
			copy.alphaMod = alphaMod == null ? null : alphaMod.CloneTextValue();
			copy.hue = hue == null ? null : hue.CloneIntValue();
			copy.hueOffset = hueOffset == null ? null : hueOffset.Duplicate();
			copy.hueMod = hueMod == null ? null : hueMod.CloneTextValue();
			copy.saturation = saturation == null ? null : saturation.CloneStringAttribute();
			copy.saturationOffset = saturationOffset == null ? null : saturationOffset.CloneStringAttribute();
			copy.saturationMod = saturationMod == null ? null : saturationMod.CloneStringAttribute();
			copy.luminance = luminance == null ? null : luminance.CloneStringAttribute();
			copy.luminanceMod = luminanceMod == null ? null : luminanceMod.CloneStringAttribute();
			copy.luminanceOffset = luminanceOffset == null ? null : luminanceOffset.CloneStringAttribute();
			copy.red = red == null ? null : red.CloneStringAttribute();
			copy.redOffset = redOffset == null ? null : redOffset.CloneStringAttribute();
			copy.redMod = redMod == null ? null : redMod.CloneStringAttribute();
			copy.green = green == null ? null : green.CloneStringAttribute();
			copy.greenOffset = greenOffset == null ? null : greenOffset.CloneStringAttribute();
			copy.greenMod = greenMod == null ? null : greenMod.CloneStringAttribute();
			copy.blue = blue == null ? null : blue.CloneStringAttribute();
			copy.blueOffset = blueOffset == null ? null : blueOffset.CloneStringAttribute();
			copy.blueMod = blueMod == null ? null : blueMod.CloneStringAttribute();
			copy.gamma = gamma == null ? null : gamma.Copy();
			copy.inverseGamma = inverseGamma == null ? null : inverseGamma.CloneInverseGamma();
			// Each transform is copied through CreateBaseElement and then cast back to
			// ColorTransformChoice. The cast throws InvalidCastException if an entry's copy is
			// some other element type.
			foreach (ColorTransformChoice transform in transforms) {
				copy.transforms.Add((ColorTransformChoice)transform.CreateBaseElement());
			}
			return copy;
		}

		/// <summary>
		/// Explicit interface implementation, so callers holding an IColorChoice get the same deep
		/// copy as the typed Clone.
		/// </summary>
		IColorChoice IColorChoice.Clone() {
			return Clone();
		}

		/// <summary>
		/// Base-class clone entry point. It also delegates to Clone, so all three clone paths
		/// produce identical copies.
		/// </summary>
		public override ElementBase CloneElement() {
			return Clone();
		}
	}
}
