/*
 * Parses and writes one DrawingML color-transform element. The XmlReader constructor reads the
 * optional val attribute, then walks the child elements, building one typed child object for each
 * recognised element name and storing it in its own field. WriteChildren writes these children
 * back in a fixed order under the DrawingML main namespace, after any entries in the separate
 * Transforms list, which the constructor never fills. Because each child has one field, a repeated
 * element keeps only the last one read. Clone makes a deep copy, and the Get/Set pairs read and
 * replace the fields directly.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{ 
	using System;
	using System.Collections.Generic;
	using System.Xml;
	using System.Xml.Serialization;
	using System.IO;
	using System.Globalization;

	/// <summary>
	/// Color Transform.
	/// </summary>
	internal partial class ColorTransform : ElementBase, IColorTransform, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
	{

		/// <summary>
		/// Builds an instance with every named child null. In this class, Transforms is assigned
		/// only by ClearState.
		/// </summary>
		public ColorTransform() : base() {}
		/// <summary>
		/// Expects r to be positioned on this element and limited to it, as the child subtree
		/// readers below are. The loop stops at EOF rather than at an end tag, so a reader covering
		/// more than this element would keep reading its siblings.
		/// </summary>
		public ColorTransform(XmlReader r) : base(r) {
			// GetAttribute returns null when val is absent. A null or an empty string leaves both
			// Value and ValueSet untouched, so ValueSet is true only after a non-empty val has
			// been read.
			String valueStr = r.GetAttribute("val", "");
			if ( valueStr != null ) {
				if ( valueStr.Length > 0 ) {
					this.Value = System.Convert.ToString(valueStr, System.Globalization.CultureInfo.InvariantCulture);
				ValueSet = true;
				}
			}
			
			// processed records that the previous pass called Skip. Skip already moves the reader
			// to the following node, so calling Read again would step over that node unseen.
			bool processed = false;
			while(!r.EOF){
				if ( !processed ) {
					// On the first pass this moves off the element's own start tag onto its first
					// child node.
					r.Read();
				}
				processed = false;
				// Text, whitespace, comments and end tags are passed over; only start tags reach
				// the dispatch below.
				if ( r.NodeType != XmlNodeType.Element ) {
					continue;
				}
				// ProcessElement, from the base class, is asked first. An element it handles is
				// skipped whole, children included, and never reaches the switch.
				processed = ProcessElement(r);
				if ( processed ) {
					r.Skip();
					continue;
				}
				// Each recognised child is read through its own subtree reader. That reader is
				// advanced once onto the child's start tag before the child type's constructor
				// parses it, so the child parser cannot run past its end tag. A second tint, for
				// example, replaces the first. A name that matches no case falls through without
				// Skip, so the next Read moves into that element's own children.
				switch(r.LocalName) {
					case "tint":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						Tint = new ColorScalar(subtree);
						break;
					}
					case "shade":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						Shade = new ColorScalar(subtree);
						break;
					}
					case "comp":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						Composite = new ColorComposite(subtree);
						break;
					}
					case "inv":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						Inverse = new ColorInverse(subtree);
						break;
					}
					case "gray":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						// gray is parsed into an EmptyGraphicFrameLocks, which Clone copies with
						// CreateEmpty rather than Clone.
						Gray = new EmptyGraphicFrameLocks(subtree);
						break;
					}
					case "alpha":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						Alpha = new ColorScalar(subtree);
						break;
					}
					case "alphaOff":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						// alphaOff is held as a ValueElement2, which Clone copies with CreateCopy.
						AlphaOffset = new ValueElement2(subtree);
						break;
					}
					case "alphaMod":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						AlphaModulation = new ColorFactor(subtree);
						break;
					}
					case "hue":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						Hue = new AngleTransform(subtree);
						break;
					}
					case "hueOff":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						HueOffset = new AngleOffsetTransform(subtree);
						break;
					}
					case "hueMod":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						HueModulation = new ColorFactor(subtree);
						break;
					}
					case "sat":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						// From sat through blueMod, every channel element is parsed into the same
						// ColorEffect type, and only the receiving field differs. A wrong case
						// label here would compile and silently put a value into another channel.
						Saturation2 = new ColorEffect(subtree);
						break;
					}
					case "satOff":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						SaturationOffset2 = new ColorEffect(subtree);
						break;
					}
					case "satMod":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						SaturationModulation2 = new ColorEffect(subtree);
						break;
					}
					case "lum":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						Luminance2 = new ColorEffect(subtree);
						break;
					}
					case "lumMod":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						LuminanceModulation2 = new ColorEffect(subtree);
						break;
					}
					case "lumOff":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						LuminanceOffset2 = new ColorEffect(subtree);
						break;
					}
					case "red":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						Red2 = new ColorEffect(subtree);
						break;
					}
					case "redOff":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						RedOffset = new ColorEffect(subtree);
						break;
					}
					case "redMod":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						RedModulation2 = new ColorEffect(subtree);
						break;
					}
					case "green":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						Green2 = new ColorEffect(subtree);
						break;
					}
					case "greenOff":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						GreenOffset2 = new ColorEffect(subtree);
						break;
					}
					case "greenMod":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						GreenModulation2 = new ColorEffect(subtree);
						break;
					}
					case "blue":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						Blue2 = new ColorEffect(subtree);
						break;
					}
					case "blueOff":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						BlueOffset2 = new ColorEffect(subtree);
						break;
					}
					case "blueMod":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						BlueModulation = new ColorEffect(subtree);
						break;
					}
					case "gamma":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						// gamma and invGamma are held as IgnoredContent and GenericDrawingElement,
						// yet WriteGamma and WriteInverseGamma still write them back. Clone copies
						// gamma with CreateCopy.
						Gamma = new IgnoredContent(subtree);
						break;
					}
					case "invGamma":
					{
						XmlReader subtree = r.ReadSubtree();
						subtree.Read();
						InverseGamma = new GenericDrawingElement(subtree);
						break;
					}
				}
			}
			
		}

		/// <summary>
		/// Empty hook; of the three state hooks, only ClearState does anything in this class.
		/// </summary>
		protected override void ResetState() {

		}

		protected override void InitializeState() {

		}

		/// <summary>
		/// Replaces Transforms with a new empty list, dropping any items. Clone enumerates
		/// Transforms on both the source and the copy without a null check, so this list must exist
		/// before Clone runs.
		/// </summary>
		protected override void ClearState() {
			Transforms = new System.Collections.Generic.List<ColorTransformItem>();
		}

		/// <summary>
		/// The Get/Set pairs read and replace the fields directly, with no copying or validation.
		/// Setting null removes that child, and its writer then emits only the line break.
		/// </summary>
		public ColorScalar GetTint() {
			return Tint;
		}

		public void SetTint(ColorScalar value) {
			Tint = value;
		}

		public ColorScalar GetShade() {
			return Shade;
		}

		public void SetShade(ColorScalar value) {
			Shade = value;
		}

		public ColorComposite GetComposite() {
			return Composite;
		}

		public void SetComposite(ColorComposite value) {
			Composite = value;
		}

		public ColorInverse GetInverse() {
			return Inverse;
		}

		public void SetInverse(ColorInverse value) {
			Inverse = value;
		}

		public EmptyGraphicFrameLocks GetGray() {
			return Gray;
		}

		public void SetGray(EmptyGraphicFrameLocks value) {
			Gray = value;
		}

		public ColorScalar GetAlpha() {
			return Alpha;
		}

		public void SetAlpha(ColorScalar value) {
			Alpha = value;
		}

		public ValueElement2 GetAlphaOffset() {
			return AlphaOffset;
		}

		public void SetAlphaOffset(ValueElement2 value) {
			AlphaOffset = value;
		}

		public ColorFactor GetAlphaModulation() {
			return AlphaModulation;
		}

		public void SetAlphaModulation(ColorFactor value) {
			AlphaModulation = value;
		}

		public AngleTransform GetHue() {
			return Hue;
		}

		public void SetHue(AngleTransform value) {
			Hue = value;
		}

		public AngleOffsetTransform GetHueOffset() {
			return HueOffset;
		}

		public void SetHueOffset(AngleOffsetTransform value) {
			HueOffset = value;
		}

		public ColorFactor GetHueModulation() {
			return HueModulation;
		}

		public void SetHueModulation(ColorFactor value) {
			HueModulation = value;
		}

		/// <summary>
		/// The ColorEffect accessors for saturation, luminance and the red, green and blue channels
		/// have no Get prefix, except GetRedOffset and GetBlueModulation. Apart from RedOffset and
		/// BlueModulation, they read fields whose names end in 2.
		/// </summary>
		public ColorEffect Saturation() {
			return Saturation2;
		}

		public void SetSaturation(ColorEffect value) {
			Saturation2 = value;
		}

		public ColorEffect SaturationOffset() {
			return SaturationOffset2;
		}

		public void SetSaturationOffset(ColorEffect value) {
			SaturationOffset2 = value;
		}

		public ColorEffect SaturationModulation() {
			return SaturationModulation2;
		}

		public void SetSaturationModulation(ColorEffect value) {
			SaturationModulation2 = value;
		}

		public ColorEffect Luminance() {
			return Luminance2;
		}

		public void SetLuminance(ColorEffect value) {
			Luminance2 = value;
		}

		public ColorEffect LuminanceModulation() {
			return LuminanceModulation2;
		}

		public void SetLuminanceModulation(ColorEffect value) {
			LuminanceModulation2 = value;
		}

		public ColorEffect LuminanceOffset() {
			return LuminanceOffset2;
		}

		public void SetLuminanceOffset(ColorEffect value) {
			LuminanceOffset2 = value;
		}

		public ColorEffect Red() {
			return Red2;
		}

		public void SetRed(ColorEffect value) {
			Red2 = value;
		}

		public ColorEffect GetRedOffset() {
			return RedOffset;
		}

		public void SetRedOffset(ColorEffect value) {
			RedOffset = value;
		}

		public ColorEffect RedModulation() {
			return RedModulation2;
		}

		public void SetRedModulation(ColorEffect value) {
			RedModulation2 = value;
		}

		public ColorEffect Green() {
			return Green2;
		}

		public void SetGreen(ColorEffect value) {
			Green2 = value;
		}

		public ColorEffect GreenOffset() {
			return GreenOffset2;
		}

		public void SetGreenOffset(ColorEffect value) {
			GreenOffset2 = value;
		}

		public ColorEffect GreenModulation() {
			return GreenModulation2;
		}

		public void SetGreenModulation(ColorEffect value) {
			GreenModulation2 = value;
		}

		public ColorEffect Blue() {
			return Blue2;
		}

		public void SetBlue(ColorEffect value) {
			Blue2 = value;
		}

		public ColorEffect BlueOffset() {
			return BlueOffset2;
		}

		public void SetBlueOffset(ColorEffect value) {
			BlueOffset2 = value;
		}

		public ColorEffect GetBlueModulation() {
			return BlueModulation;
		}

		public void SetBlueModulation(ColorEffect value) {
			BlueModulation = value;
		}

		public IgnoredContent GetGamma() {
			return Gamma;
		}

		public void SetGamma(IgnoredContent value) {
			Gamma = value;
		}

		public GenericDrawingElement GetInverseGamma() {
			return InverseGamma;
		}

		public void SetInverseGamma(GenericDrawingElement value) {
			InverseGamma = value;
		}

		/// <summary>
		/// Both overloads pass the caller's element name and the DrawingML main namespace URI to
		/// WriteElementCore. This overload also forwards declareNamespaces.
		/// </summary>
		public override void WriteElement(TextWriter xout, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces) {
			this.WriteElementCore(xout, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(TextWriter xout, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			this.WriteElementCore(xout, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		/// <summary>
		/// Writes val every time, without checking ValueSet. An element parsed without val
		/// therefore still gets the attribute, holding whatever WriteValue produces for a null
		/// Value.
		/// </summary>
		public override void WriteAttributes(TextWriter xout) {
			xout.Write(" val=\"");
			ElementBase.WriteValue(xout, Value);
			xout.Write("\"");
		}

		/// <summary>
		/// Children are written in this fixed order whatever order they were read in: Transforms
		/// entries first, then the named children. lumMod comes before lumOff, the reverse of the
		/// offset-then-modulation order used for the alpha, hue, saturation and colour groups.
		/// Reordering these calls changes the output document.
		/// </summary>
		public override void WriteChildren(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			WriteTransforms(xout, context);
			WriteTint(xout, context);
			WriteShade(xout, context);
			WriteComposite(xout, context);
			WriteInverse(xout, context);
			WriteGray(xout, context);
			WriteAlpha(xout, context);
			WriteAlphaOffset(xout, context);
			WriteAlphaModulation(xout, context);
			WriteHue(xout, context);
			WriteHueOffset(xout, context);
			WriteHueModulation(xout, context);
			WriteSaturation(xout, context);
			WriteSaturationOffset(xout, context);
			WriteSaturationModulation(xout, context);
			WriteLuminance(xout, context);
			WriteLuminanceModulation(xout, context);
			WriteLuminanceOffset(xout, context);
			WriteRed(xout, context);
			WriteRedOffset(xout, context);
			WriteRedModulation(xout, context);
			WriteGreen(xout, context);
			WriteGreenOffset(xout, context);
			WriteGreenModulation(xout, context);
			WriteBlue(xout, context);
			WriteBlueOffset(xout, context);
			WriteBlueModulation(xout, context);
			WriteGamma(xout, context);
			WriteInverseGamma(xout, context);
		}

		/// <summary>
		/// Each named child writer emits a newline before its null check, so an absent child still
		/// adds an empty line. The 28 named writers called from WriteChildren therefore always
		/// contribute 28 line breaks, plus one for each Transforms entry.
		/// </summary>
		public void WriteTint(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(Tint !=null) {
				// The tag name and namespace come from this writer, not from the child object, so
				// the same ColorScalar type is written as tint, shade or alpha depending on which
				// field holds it.
				Tint.Write(xout, "tint", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteShade(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(Shade !=null) {
				Shade.Write(xout, "shade", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteComposite(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(Composite !=null) {
				Composite.Write(xout, "comp", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteInverse(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(Inverse !=null) {
				Inverse.Write(xout, "inv", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteGray(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(Gray !=null) {
				Gray.Write(xout, "gray", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteAlpha(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(Alpha !=null) {
				Alpha.Write(xout, "alpha", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteAlphaOffset(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(AlphaOffset !=null) {
				AlphaOffset.Write(xout, "alphaOff", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteAlphaModulation(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(AlphaModulation !=null) {
				AlphaModulation.Write(xout, "alphaMod", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteHue(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(Hue !=null) {
				Hue.Write(xout, "hue", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteHueOffset(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(HueOffset !=null) {
				HueOffset.Write(xout, "hueOff", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteHueModulation(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(HueModulation !=null) {
				HueModulation.Write(xout, "hueMod", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteSaturation(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(Saturation2 !=null) {
				Saturation2.Write(xout, "sat", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteSaturationOffset(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(SaturationOffset2 !=null) {
				SaturationOffset2.Write(xout, "satOff", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteSaturationModulation(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(SaturationModulation2 !=null) {
				SaturationModulation2.Write(xout, "satMod", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteLuminance(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(Luminance2 !=null) {
				Luminance2.Write(xout, "lum", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteLuminanceModulation(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(LuminanceModulation2 !=null) {
				LuminanceModulation2.Write(xout, "lumMod", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteLuminanceOffset(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(LuminanceOffset2 !=null) {
				LuminanceOffset2.Write(xout, "lumOff", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteRed(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(Red2 !=null) {
				Red2.Write(xout, "red", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteRedOffset(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(RedOffset !=null) {
				RedOffset.Write(xout, "redOff", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteRedModulation(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(RedModulation2 !=null) {
				RedModulation2.Write(xout, "redMod", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteGreen(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(Green2 !=null) {
				Green2.Write(xout, "green", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteGreenOffset(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(GreenOffset2 !=null) {
				GreenOffset2.Write(xout, "greenOff", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteGreenModulation(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(GreenModulation2 !=null) {
				GreenModulation2.Write(xout, "greenMod", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteBlue(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(Blue2 !=null) {
				Blue2.Write(xout, "blue", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteBlueOffset(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(BlueOffset2 !=null) {
				BlueOffset2.Write(xout, "blueOff", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteBlueModulation(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(BlueModulation !=null) {
				BlueModulation.Write(xout, "blueMod", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteGamma(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(Gamma !=null) {
				Gamma.Write(xout, "gamma", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		public void WriteInverseGamma(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			xout.Write("\n");
			if(InverseGamma !=null) {
				InverseGamma.Write(xout, "invGamma", "http://schemas.openxmlformats.org/drawingml/2006/main", s);
			}
		}

		/// <summary>
		/// A null list writes nothing; otherwise each entry adds one newline, null entries
		/// included. GetElementName picks the tag from the entry's runtime type within the
		/// EG_ColorTransform group, so one list can mix transform kinds, each written under its own
		/// tag.
		/// </summary>
		public void WriteTransforms(TextWriter xout, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext s) {
			if(Transforms == null) {
				return;
			}
			foreach(ColorTransformItem o in Transforms) {
				xout.Write("\n");
				if(o != null) {
					o.Write(xout, GetElementName("EG_ColorTransform", o.GetType()), "http://schemas.openxmlformats.org/drawingml/2006/main", s);
				}
			}
		}

		/// <summary>
		/// Makes a deep copy: Value and ValueSet are copied, and each non-null child is duplicated
		/// through its own copy method while null children stay null. Changes to the copy's
		/// children therefore never reach this instance.
		/// </summary>
		public ColorTransform Clone() {
			ColorTransform o = new ColorTransform();
			o.Value = Value;
			o.ValueSet = ValueSet;
			o.Tint = ((Tint==null) ? null : Tint.Clone());
			o.Shade = ((Shade==null) ? null : Shade.Clone());
			o.Composite = ((Composite==null) ? null : Composite.Clone());
			o.Inverse = ((Inverse==null) ? null : Inverse.Clone());
			o.Gray = ((Gray==null) ? null : Gray.CreateEmpty());
			o.Alpha = ((Alpha==null) ? null : Alpha.Clone());
			o.AlphaOffset = ((AlphaOffset==null) ? null : AlphaOffset.CreateCopy());
			o.AlphaModulation = ((AlphaModulation==null) ? null : AlphaModulation.Clone());
			o.Hue = ((Hue==null) ? null : Hue.Clone());
			o.HueOffset = ((HueOffset==null) ? null : HueOffset.Clone());
			o.HueModulation = ((HueModulation==null) ? null : HueModulation.Clone());
			o.Saturation2 = ((Saturation2==null) ? null : Saturation2.Clone());
			o.SaturationOffset2 = ((SaturationOffset2==null) ? null : SaturationOffset2.Clone());
			o.SaturationModulation2 = ((SaturationModulation2==null) ? null : SaturationModulation2.Clone());
			o.Luminance2 = ((Luminance2==null) ? null : Luminance2.Clone());
			o.LuminanceModulation2 = ((LuminanceModulation2==null) ? null : LuminanceModulation2.Clone());
			o.LuminanceOffset2 = ((LuminanceOffset2==null) ? null : LuminanceOffset2.Clone());
			o.Red2 = ((Red2==null) ? null : Red2.Clone());
			o.RedOffset = ((RedOffset==null) ? null : RedOffset.Clone());
			o.RedModulation2 = ((RedModulation2==null) ? null : RedModulation2.Clone());
			o.Green2 = ((Green2==null) ? null : Green2.Clone());
			o.GreenOffset2 = ((GreenOffset2==null) ? null : GreenOffset2.Clone());
			o.GreenModulation2 = ((GreenModulation2==null) ? null : GreenModulation2.Clone());
			o.Blue2 = ((Blue2==null) ? null : Blue2.Clone());
			o.BlueOffset2 = ((BlueOffset2==null) ? null : BlueOffset2.Clone());
			o.BlueModulation = ((BlueModulation==null) ? null : BlueModulation.Clone());
			o.Gamma = ((Gamma==null) ? null : Gamma.CreateCopy());
			o.InverseGamma = ((InverseGamma==null) ? null : InverseGamma.Clone());
			// Both lists are used without a null check. Each entry is cloned and cast back to
			// ColorTransformItem, so a null entry, or a Clone that returns another type, throws
			// partway through.
			System.Collections.Generic.IEnumerator<ColorTransformItem> en = Transforms.GetEnumerator();
			try {
				while(en.MoveNext()) {
					ColorTransformItem n = en.Current;
					o.Transforms.Add((ColorTransformItem)n.Clone());
				}
			} finally {
				// The finally block disposes the enumerator even when an entry's Clone throws, the
				// same cleanup a foreach loop would do.
				if ( en != null ) en.Dispose();
			}
			return o;
		}

		/// <summary>
		/// The explicit interface member gives callers holding an IColorTransform the same deep
		/// copy, typed as the interface.
		/// </summary>
		IColorTransform IColorTransform.Clone() {
			return Clone();
		}

		/// <summary>
		/// Gives code that works with ElementBase the same deep copy, so generic element copying
		/// reaches every child that Clone duplicates.
		/// </summary>
		public override ElementBase CloneElement() {
			return Clone();
		}
	}
}
