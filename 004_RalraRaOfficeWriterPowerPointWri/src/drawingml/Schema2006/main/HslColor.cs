/*
 * Reads and writes an HSL color element from the DrawingML main namespace, keeping its hue, sat
 * and lum attributes and an optional set of transform child elements. The XmlReader constructor
 * fills the attribute fields and hands each recognised child element to its own type.
 * WriteAttributes and WriteChildren later turn that state back into markup in a fixed order.
 * DeepCopy builds an independent copy from the same fields, and SafeImplement and CloneElement
 * both return it. The transforms list, which ClearState replaces with an empty list, is written
 * before all named children and is copied entry by entry.
 */
using System.Xml;
using System.Xml.Serialization;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class HslColor : ElementBase, IColorChoice, IElementWriter
	{
		public HslColor()
		{
		}
		/// <summary>
		/// Attributes are read first, while the reader is still on the start tag, because the loop
		/// below moves the reader forward. For each attribute, GetAttribute returns null when it is
		/// missing, and an empty string is also skipped, so the Specified flag stays false in both
		/// cases.
		/// </summary>
		public HslColor (XmlReader reader) : base (reader) {
			var shadeValue = reader.GetAttribute ("hue", "");
			if (shadeValue != null) {
				if (shadeValue.Length > 0)
				{
					// hue is parsed as an integer in the invariant culture, so "120" becomes 120.
					// Text that is not a number throws FormatException, and a value beyond Int32
					// throws OverflowException, which aborts the whole constructor.
					hueValue = System.Convert.ToInt32(shadeValue, System.Globalization.CultureInfo.InvariantCulture);
					hueSpecified = true;
				}

			}
			shadeValue = reader.GetAttribute ("sat", "");
			if (shadeValue != null) {
				if (shadeValue.Length > 0)
				{
					// sat and lum are kept as the raw attribute text and are not parsed, so any
					// non-empty string is accepted and stored unchanged.
					satValue = System.Convert.ToString(shadeValue, System.Globalization.CultureInfo.InvariantCulture);
					satSpecified = true;
				}
			}
			shadeValue = reader.GetAttribute ("lum", "");
			if (shadeValue != null) {
				if (shadeValue.Length > 0)
				{
					lumValue = System.Convert.ToString(shadeValue, System.Globalization.CultureInfo.InvariantCulture);
					lumSpecified = true;
				}
			}


			// haveTraversed records whether the previous pass already moved the reader with Skip.
			// In that case the reader already sits on the next unread node, and calling Read again
			// would step over that node without looking at it.
			bool haveTraversed = false;
			while (!reader.EOF)
			{
				if (!haveTraversed)
				{
					reader.Read ();
				}
				haveTraversed = false;
				// Text, whitespace, comments and end tags are passed over; only start elements are
				// matched.
				if (reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				// ProcessElement gets the first chance at every element. When it returns true,
				// Skip moves past the whole element and the loop continues without another Read.
				haveTraversed = ProcessElement (reader);
				if (haveTraversed)
				{
					reader.Skip ();
					continue;
				}

				// Each listed child element is read through ReadSubtree, so the child's
				// constructor sees only that element's subtree. The child.Read call places the
				// subtree reader on the element itself before construction. A repeated element
				// replaces the earlier value, so the last one wins. Names not listed here fall
				// through the switch, and the next pass reads on from them.
				switch (reader.LocalName)
				{
				case "tint":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						Tint= new StringValueElement (child);
					}
					break;
				case "shade":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						Shade= new StringValueElement (child);
					}
					break;
				case "comp":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						Composite= new EmptyElement (child);
					}
					break;
				case "inv":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						Inverse= new PassThroughElement (child);
					}
					break;
				case "gray":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						// The gray element is stored as an EmptyGraphicFrameLocks, the type used
						// by the Gray property.
						Gray= new EmptyGraphicFrameLocks (child);
					}
					break;
				case "alpha":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						Alpha= new StringValueElement (child);
					}
					break;
				case "alphaOff":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						AlphaOff= new ValueElement2 (child);
					}
					break;
				case "alphaMod":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						AlphaMod= new TextValueElement (child);
					}
					break;
				case "hue":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						Hue= new IntValueElement3 (child);
					}
					break;
				case "hueOff":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						HueOff= new IntegerAttribute (child);
					}
					break;
				case "hueMod":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						HueMod= new TextValueElement (child);
					}
					break;
				case "sat":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						Sat= new StringAttributeElement (child);
					}
					break;
				case "satOff":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						SatOff= new StringAttributeElement (child);
					}
					break;
				case "satMod":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						SatMod= new StringAttributeElement (child);
					}
					break;
				case "lum":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						Lum= new StringAttributeElement (child);
					}
					break;
				case "lumMod":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						LumMod= new StringAttributeElement (child);
					}
					break;
				case "lumOff":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						LumOff= new StringAttributeElement (child);
					}
					break;
				case "red":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						Red= new StringAttributeElement (child);
					}
					break;
				case "redOff":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						RedOff= new StringAttributeElement (child);
					}
					break;
				case "redMod":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						RedMod= new StringAttributeElement (child);
					}
					break;
				case "green":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						Green= new StringAttributeElement (child);
					}
					break;
				case "greenOff":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						GreenOff= new StringAttributeElement (child);
					}
					break;
				case "greenMod":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						GreenMod= new StringAttributeElement (child);
					}
					break;
				case "blue":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						Blue= new StringAttributeElement (child);
					}
					break;
				case "blueOff":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						BlueOff= new StringAttributeElement (child);
					}
					break;
				case "blueMod":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						BlueMod= new StringAttributeElement (child);
					}
					break;
				case "gamma":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						// gamma is built as a ColorModifierSet and invGamma as an
						// InverseGammaTransform. These are the types their properties declare.
						Gamma= new ColorModifierSet (child);
					}
					break;
				case "invGamma":
					{
						XmlReader child = reader.ReadSubtree();
						child.Read ();
						InvGamma= new InverseGammaTransform (child);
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
		/// <summary>
		/// Replaces the transforms list with a new empty one. Any transform entries held before are
		/// dropped, and WriteChoices then writes nothing for them.
		/// </summary>
		protected override void ClearState()
		{
			transforms = new System.Collections.Generic.List<ColorTransformChoice>();
		}
		/// <summary>
		/// Every child property reads and writes its backing field directly, with no check. Setting
		/// one to null leaves only the blank line that its Write method emits.
		/// </summary>
		public StringValueElement Tint
		{
			get { return tint; }
			set { tint = value; }
		}
		public StringValueElement Shade
		{
			get { return shade; }
			set { shade = value; }
		}
		public EmptyElement Composite
		{
			get { return composite; }
			set { composite = value; }
		}
		public PassThroughElement Inverse
		{
			get { return inverse; }
			set { inverse = value; }
		}
		public EmptyGraphicFrameLocks Gray
		{
			get { return gray; }
			set { gray = value; }
		}
		public StringValueElement Alpha
		{
			get { return alpha; }
			set { alpha = value; }
		}
		public ValueElement2 AlphaOff
		{
			get { return alphaOff; }
			set { alphaOff = value; }
		}
		public TextValueElement AlphaMod
		{
			get { return alphaMod; }
			set { alphaMod = value; }
		}
		public IntValueElement3 Hue
		{
			get { return hue; }
			set { hue = value; }
		}
		public IntegerAttribute HueOff
		{
			get { return hueOff; }
			set { hueOff = value; }
		}
		public TextValueElement HueMod
		{
			get { return hueMod; }
			set { hueMod = value; }
		}
		public StringAttributeElement Sat
		{
			get { return sat; }
			set { sat = value; }
		}
		public StringAttributeElement SatOff
		{
			get { return satOff; }
			set { satOff = value; }
		}
		public StringAttributeElement SatMod
		{
			get { return satMod; }
			set { satMod = value; }
		}
		public StringAttributeElement Lum
		{
			get { return lum; }
			set { lum = value; }
		}
		public StringAttributeElement LumMod
		{
			get { return lumMod; }
			set { lumMod = value; }
		}
		public StringAttributeElement LumOff
		{
			get { return lumOff; }
			set { lumOff = value; }
		}
		public StringAttributeElement Red
		{
			get { return red; }
			set { red = value; }
		}
		public StringAttributeElement RedOff
		{
			get { return redOff; }
			set { redOff = value; }
		}
		public StringAttributeElement RedMod
		{
			get { return redMod; }
			set { redMod = value; }
		}
		public StringAttributeElement Green
		{
			get { return green; }
			set { green = value; }
		}
		public StringAttributeElement GreenOff
		{
			get { return greenOff; }
			set { greenOff = value; }
		}
		public StringAttributeElement GreenMod
		{
			get { return greenMod; }
			set { greenMod = value; }
		}
		public StringAttributeElement Blue
		{
			get { return blue; }
			set { blue = value; }
		}
		public StringAttributeElement BlueOff
		{
			get { return blueOff; }
			set { blueOff = value; }
		}
		public StringAttributeElement BlueMod
		{
			get { return blueMod; }
			set { blueMod = value; }
		}
		public ColorModifierSet Gamma
		{
			get { return gamma; }
			set { gamma = value; }
		}
		public InverseGammaTransform InvGamma
		{
			get { return invGamma; }
			set { invGamma = value; }
		}




		/// <summary>
		/// Both WriteElement overloads pass the DrawingML main namespace to WriteElementCore. This
		/// overload also forwards declareNamespaces, and the other leaves that choice to the base.
		/// </summary>
		public override void WriteElement (System.IO.TextWriter output, string name, WriteContext nsMapper, bool declareNamespaces)
		{
			base.WriteElementCore (output, name, "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper, declareNamespaces);
		}

		public override void WriteElement (System.IO.TextWriter output, string name, WriteContext nsMapper)
		{
			base.WriteElementCore (output, name, "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
		}
		
		/// <summary>
		/// Writes hue, sat and lum in that fixed order, each as name="value", with WriteValue
		/// formatting the stored value. The Specified flags are not read here, so all three
		/// attributes appear on every call.
		/// </summary>
		public override void WriteAttributes (System.IO.TextWriter output)
		{
			
			
			output.Write (" hue=\"");
			WriteValue(output, hueValue);
			output.Write ("\"");
			output.Write (" sat=\"");
			WriteValue(output, satValue);
			output.Write ("\"");
			output.Write (" lum=\"");
			WriteValue(output, lumValue);
			output.Write ("\"");
			
		}
		
		
		/// <summary>
		/// Transform choices come first, followed by the named children in a fixed order from tint
		/// to invGamma. Moving a call changes the element order in the output.
		/// </summary>
		public override void WriteChildren (System.IO.TextWriter output, WriteContext nsMapper)
		{
			
			WriteChoices (output, nsMapper);
			WriteTint (output, nsMapper);
			WriteShade (output, nsMapper);
			WriteComposite (output, nsMapper);
			WriteInverse (output, nsMapper);
			WriteGray (output, nsMapper);
			WriteAlpha (output, nsMapper);
			WriteAlphaOff (output, nsMapper);
			WriteAlphaMod (output, nsMapper);
			WriteHue (output, nsMapper);
			WriteHueOff (output, nsMapper);
			WriteHueMod (output, nsMapper);
			WriteSat (output, nsMapper);
			WriteSatOff (output, nsMapper);
			WriteSatMod (output, nsMapper);
			WriteLum (output, nsMapper);
			WriteLumMod (output, nsMapper);
			WriteLumOff (output, nsMapper);
			WriteRed (output, nsMapper);
			WriteRedOff (output, nsMapper);
			WriteRedMod (output, nsMapper);
			WriteGreen (output, nsMapper);
			WriteGreenOff (output, nsMapper);
			WriteGreenMod (output, nsMapper);
			WriteBlue (output, nsMapper);
			WriteBlueOff (output, nsMapper);
			WriteBlueMod (output, nsMapper);
			WriteGamma (output, nsMapper);
			WriteInvGamma (output, nsMapper);
		
		}

		public void WriteTint (System.IO.TextWriter output, WriteContext nsMapper)
		{
			// The newline is written before the null check. Every slot therefore adds a line
			// break, even when its child is absent, so an empty HslColor still writes 28 newlines
			// here. The same pattern holds for each Write method below.
			output.Write ("\n");
			if (tint != null)
			{
				tint.Write (output, "tint", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteShade (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (shade != null)
			{
				shade.Write (output, "shade", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteComposite (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (composite != null)
			{
				// The field is named composite, but the element it writes is named comp, matching
				// the name the constructor reads.
				composite.Write (output, "comp", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteInverse (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (inverse != null)
			{
				// The inverse field is written under the element name inv, which is the name the
				// constructor matches for it.
				inverse.Write (output, "inv", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteGray (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (gray != null)
			{
				gray.Write (output, "gray", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteAlpha (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (alpha != null)
			{
				alpha.Write (output, "alpha", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteAlphaOff (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (alphaOff != null)
			{
				alphaOff.Write (output, "alphaOff", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteAlphaMod (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (alphaMod != null)
			{
				alphaMod.Write (output, "alphaMod", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteHue (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (hue != null)
			{
				// This writes the child element named hue, which is separate from the hue
				// attribute kept in hueValue. The two are stored and written on their own paths.
				hue.Write (output, "hue", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteHueOff (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (hueOff != null)
			{
				hueOff.Write (output, "hueOff", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteHueMod (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (hueMod != null)
			{
				hueMod.Write (output, "hueMod", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteSat (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (sat != null)
			{
				// As with hue, this sat child element is separate from the sat attribute text in
				// satValue. The lum child and lumValue work the same way.
				sat.Write (output, "sat", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteSatOff (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (satOff != null)
			{
				satOff.Write (output, "satOff", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteSatMod (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (satMod != null)
			{
				satMod.Write (output, "satMod", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteLum (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (lum != null)
			{
				lum.Write (output, "lum", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteLumMod (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (lumMod != null)
			{
				lumMod.Write (output, "lumMod", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteLumOff (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (lumOff != null)
			{
				lumOff.Write (output, "lumOff", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteRed (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (red != null)
			{
				red.Write (output, "red", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteRedOff (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (redOff != null)
			{
				redOff.Write (output, "redOff", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteRedMod (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (redMod != null)
			{
				redMod.Write (output, "redMod", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteGreen (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (green != null)
			{
				green.Write (output, "green", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteGreenOff (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (greenOff != null)
			{
				greenOff.Write (output, "greenOff", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteGreenMod (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (greenMod != null)
			{
				greenMod.Write (output, "greenMod", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteBlue (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (blue != null)
			{
				blue.Write (output, "blue", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteBlueOff (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (blueOff != null)
			{
				blueOff.Write (output, "blueOff", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteBlueMod (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (blueMod != null)
			{
				blueMod.Write (output, "blueMod", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteGamma (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (gamma != null)
			{
				gamma.Write (output, "gamma", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		public void WriteInvGamma (System.IO.TextWriter output, WriteContext nsMapper)
		{
			output.Write ("\n");
			if (invGamma != null)
			{
				invGamma.Write (output, "invGamma", "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
			}
		}

		/// <summary>
		/// The transforms list may be null, and then nothing is written. A newline is written for
		/// every entry, null ones included, before null entries are skipped. The element name comes
		/// from GetElementName using the group name EG_ColorTransform and the entry's runtime type,
		/// so each entry type decides its own tag.
		/// </summary>
		public void WriteChoices (System.IO.TextWriter output, WriteContext nsMapper)
		{
			if (transforms != null)
			{
				foreach (var any in transforms)
				{
					output.Write ("\n");
					if (any == null)
					{
						continue;
					}
					any.Write (output, this.GetElementName("EG_ColorTransform", any.GetType()), "http://schemas.openxmlformats.org/drawingml/2006/main", nsMapper);
				}
			}
		}

		/// <summary>
		/// Returns a full copy through DeepCopy, so a caller that changes the result does not
		/// change this instance.
		/// </summary>
		public IColorChoice SafeImplement()
		{
			return DeepCopy();
		}
		#region SafeImplementation

		/// <summary>
		/// The three attribute values and their Specified flags are copied directly. hueValue is an
		/// integer, and satValue and lumValue are strings, which are immutable, so sharing them is
		/// harmless.
		/// </summary>
		public HslColor DeepCopy()
		{
			HslColor B = new HslColor ();
			B.hueValue = this.hueValue;
			B.hueSpecified = this.hueSpecified;
			B.satValue = this.satValue;
			B.satSpecified = this.satSpecified;
			B.lumValue = this.lumValue;
			B.lumSpecified = this.lumSpecified;

			// Each child is copied through its own clone method, and a null child stays null in
			// the copy. Using the wrong clone method for a type would not compile, because each
			// field's type is fixed.
			B.tint = tint == null ? null : tint.CloneStringValue();
			B.shade = shade == null ? null : shade.CloneStringValue();
			B.composite = composite == null ? null : composite.CloneTyped();
			B.inverse = inverse == null ? null : inverse.ClonePassThrough();
			// gray is copied with CreateEmpty instead of a method named as a clone. Its result
			// becomes the copy's gray.
			B.gray = gray == null ? null : gray.CreateEmpty();
			B.alpha = alpha == null ? null : alpha.CloneStringValue();
			B.alphaOff = alphaOff == null ? null : alphaOff.CloneValue();
			B.alphaMod = alphaMod == null ? null : alphaMod.CloneTextValue();
			B.hue = hue == null ? null : hue.CloneIntValue();
			B.hueOff = hueOff == null ? null : hueOff.Duplicate();
			B.hueMod = hueMod == null ? null : hueMod.CloneTextValue();
			B.sat = sat == null ? null : sat.CloneStringAttribute();
			B.satOff = satOff == null ? null : satOff.CloneStringAttribute();
			B.satMod = satMod == null ? null : satMod.CloneStringAttribute();
			B.lum = lum == null ? null : lum.CloneStringAttribute();
			B.lumMod = lumMod == null ? null : lumMod.CloneStringAttribute();
			B.lumOff = lumOff == null ? null : lumOff.CloneStringAttribute();
			B.red = red == null ? null : red.CloneStringAttribute();
			B.redOff = redOff == null ? null : redOff.CloneStringAttribute();
			B.redMod = redMod == null ? null : redMod.CloneStringAttribute();
			B.green = green == null ? null : green.CloneStringAttribute();
			B.greenOff = greenOff == null ? null : greenOff.CloneStringAttribute();
			B.greenMod = greenMod == null ? null : greenMod.CloneStringAttribute();
			B.blue = blue == null ? null : blue.CloneStringAttribute();
			B.blueOff = blueOff == null ? null : blueOff.CloneStringAttribute();
			B.blueMod = blueMod == null ? null : blueMod.CloneStringAttribute();
			// gamma is copied with Copy, and hueOff is copied above with Duplicate. Each field
			// uses the copy method of its own type.
			B.gamma = gamma == null ? null : gamma.Copy();
			B.invGamma = invGamma == null ? null : invGamma.CloneInverseGamma();

			// Each transform entry is copied with CreateBaseElement and then cast back to
			// ColorTransformChoice. The cast throws InvalidCastException if the copy is of another
			// type. The loop reads this.transforms with no null check and adds to the new
			// instance's list, so both lists must exist at this point.
			foreach (var any in transforms)
			{
				B.transforms.Add ((ColorTransformChoice)any.CreateBaseElement());
			}
			return B;
		}
		
		/// <summary>
		/// Overrides the base clone so that callers using ElementBase get the same full copy that
		/// DeepCopy makes.
		/// </summary>
		public override ElementBase CloneElement()
		{
			return DeepCopy();
		}
		#endregion
	}

	
	
}
