/*
 * Parses a DrawingML color element from an XmlReader, keeps its optional val attribute and a fixed
 * set of color-adjustment child elements in typed fields, and writes them back out as XML. The
 * reader constructor reads val first, then walks the child elements. It hands each recognized
 * child to its own type's constructor through a subtree reader and stores the result in the field
 * named after the element. For output, the WriteElement overloads pin the DrawingML 2006 main
 * namespace, WriteAttributes emits val, and WriteChildren emits the transforms list and then every
 * named field in a fixed order. DeepCopy rebuilds the same state in a new instance, and CloneColor
 * and CloneElement both return that copy.
 */
using System.Collections.Generic;
using System.IO;

using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	#region Class ColorChoice
internal class ColorChoice : ElementBase, IColorTransform, IElementWriter
{
	#region Constructors
/// <summary>
/// Builds an instance with no val and no children. DeepCopy uses it as the empty target before
/// filling in each field.
/// </summary>
public ColorChoice() { }
/// <summary>
///internal constructor
/// </summary>
public ColorChoice(System.Xml.XmlReader reader) : base(reader)
{
	#region Optional attribute getters
{
	string tempAttr;
	// Asks for val with an empty namespace URI, so only an unqualified val attribute is picked up.
	tempAttr = reader.GetAttribute("val", "");
	if (tempAttr != null) // Optional attribute
	{
	// A present but empty val is handled like a missing one: valSpecified stays false and
	// WriteAttributes later writes no val attribute.
	if (tempAttr.Length > 0)
	{
		// ColorValueParser turns the text into the object stored in val. valSpecified is set only
		// after a successful parse, so the value and the flag move together.
		val = ColorValueParser.Parse(tempAttr);
		valSpecified = true;
	}
	}
}
	#endregion

	#region handle any sub elements
	// skipped records that reader.Skip() already moved the reader past an element, so the next
	// pass must not call Read() again.
	bool skipped = false;
	// Runs until the reader is exhausted, not just until this element's end tag. The caller should
	// therefore pass a reader scoped to this element, the way this loop passes subtree readers to
	// its own children.
	while (!reader.EOF)
	{
		// Read() is skipped right after Skip(), because Skip() already leaves the reader on the
		// following node. An extra Read() would step over that node and could drop a sibling
		// element.
		if (!skipped) reader.Read();
		skipped = false;
		// Text, whitespace, comments and end tags are passed over; only element start nodes are
		// matched below.
		if (reader.NodeType != System.Xml.XmlNodeType.Element) continue;
		// ProcessElement gets the first look at every element. When it returns true, the element
		// and its content are skipped, and the switch below never sees it.
		skipped = ProcessElement(reader);
		if (skipped)
		{
			// Skip() moves past the whole element, including its descendants, so none of its
			// nested elements are matched by the switch.
			reader.Skip();
			continue;
		}

	// Matches on LocalName only, so any namespace prefix on a child is ignored here. A name with
	// no case is not stored. If a name appears twice, the later element replaces the earlier one
	// in its field.
	switch (reader.LocalName)
	{
		case "tint":
			{
			// ReadSubtree gives a reader limited to this child element, so the child's constructor
			// cannot read past the child's own end tag into its siblings.
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			// This first Read() puts the subtree reader on the child's start tag, which is where
			// the child constructor starts reading.
			childReader.Read();

			// tint, shade and alpha are all parsed as ColorScalar.
			tint = new ColorScalar(childReader);
			break;
		}
		case "shade":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			shade = new ColorScalar(childReader);
			break;
		}
		case "comp":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			// comp and inv each get their own type, ColorComposite and ColorInverse.
			comp = new ColorComposite(childReader);
			break;
		}
		case "inv":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			inv = new ColorInverse(childReader);
			break;
		}
		case "gray":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			// gray is kept as an EmptyGraphicFrameLocks. DeepCopy copies it through CreateEmpty
			// rather than DeepCopy.
			gray = new EmptyGraphicFrameLocks(childReader);
			break;
		}
		case "alpha":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			alpha = new ColorScalar(childReader);
			break;
		}
		case "alphaOff":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			// alphaOff is parsed as ValueElement2 while alphaMod and hueMod use ColorFactor. Each
			// field's type must match the type its getter, setter and copy call expect.
			alphaOff = new ValueElement2(childReader);
			break;
		}
		case "alphaMod":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			alphaMod = new ColorFactor(childReader);
			break;
		}
		case "hue":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			// hue and hueOff use the separate AngleTransform and AngleOffsetTransform types.
			hue = new AngleTransform(childReader);
			break;
		}
		case "hueOff":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			hueOff = new AngleOffsetTransform(childReader);
			break;
		}
		case "hueMod":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			hueMod = new ColorFactor(childReader);
			break;
		}
		case "sat":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			// From sat down to blueMod, every saturation, luminance and red, green and blue
			// element is parsed as ColorEffect.
			sat = new ColorEffect(childReader);
			break;
		}
		case "satOff":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			satOff = new ColorEffect(childReader);
			break;
		}
		case "satMod":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			satMod = new ColorEffect(childReader);
			break;
		}
		case "lum":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			lum = new ColorEffect(childReader);
			break;
		}
		case "lumOff":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			lumOff = new ColorEffect(childReader);
			break;
		}
		case "lumMod":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			lumMod = new ColorEffect(childReader);
			break;
		}
		case "red":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			red = new ColorEffect(childReader);
			break;
		}
		case "redOff":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			redOff = new ColorEffect(childReader);
			break;
		}
		case "redMod":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			redMod = new ColorEffect(childReader);
			break;
		}
		case "green":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			green = new ColorEffect(childReader);
			break;
		}
		case "greenOff":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			greenOff = new ColorEffect(childReader);
			break;
		}
		case "greenMod":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			greenMod = new ColorEffect(childReader);
			break;
		}
		case "blue":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			blue = new ColorEffect(childReader);
			break;
		}
		case "blueOff":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			blueOff = new ColorEffect(childReader);
			break;
		}
		case "blueMod":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			blueMod = new ColorEffect(childReader);
			break;
		}
		case "gamma":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			// gamma is stored as IgnoredContent and copied with CreateCopy.
			gamma = new IgnoredContent(childReader);
			break;
		}
		case "invGamma":
			{
			System.Xml.XmlReader childReader = reader.ReadSubtree();
			childReader.Read();

			// invGamma is stored as GenericDrawingElement and copied with Clone.
			invGamma = new GenericDrawingElement(childReader);
			break;
		}
	}
	} //End of while
	#endregion
}

#endregion


#region - Class Methods

    /// <summary>
    /// Left empty, so resetting leaves val, the named fields and transforms as they are.
    /// </summary>
    protected override void ResetState()
    {
    }

    protected override void InitializeState()
    {
    }

    protected override void ClearState()
    {
            // Replaces transforms with a new empty list, dropping any entries gathered before.
            // WriteElements and DeepCopy both read this list.
            transforms = new List<ColorTransformItem>();
    }


// property implementations
        public ColorScalar GetTint()
        {
            // Each Get and Set pair reads or replaces its backing field directly, with no checks.
            // Setting a field to null makes the matching Write method output only its newline, and
            // makes DeepCopy leave that field null in the copy.
            return tint;
        }
        public void SetTint(ColorScalar value)
        {
            tint = value;
        }
        public ColorScalar GetShade()
        {
            return shade;
        }
        public void SetShade(ColorScalar value)
        {
            shade = value;
        }
        public ColorComposite GetComp()
        {
            return comp;
        }
        public void SetComp(ColorComposite value)
        {
            comp = value;
        }
        public ColorInverse GetInv()
        {
            return inv;
        }
        public void SetInv(ColorInverse value)
        {
            inv = value;
        }
        public EmptyGraphicFrameLocks GetGray()
        {
            return gray;
        }
        public void SetGray(EmptyGraphicFrameLocks value)
        {
            gray = value;
        }
        public ColorScalar GetAlpha()
        {
            return alpha;
        }
        public void SetAlpha(ColorScalar value)
        {
            alpha = value;
        }
        public ValueElement2 GetAlphaOff()
        {
            return alphaOff;
        }
        public void SetAlphaOff(ValueElement2 value)
        {
            alphaOff = value;
        }
        public ColorFactor GetAlphaMod()
        {
            return alphaMod;
        }
        public void SetAlphaMod(ColorFactor value)
        {
            alphaMod = value;
        }
        public AngleTransform GetHue()
        {
            return hue;
        }
        public void SetHue(AngleTransform value)
        {
            hue = value;
        }
        public AngleOffsetTransform GetHueOff()
        {
            return hueOff;
        }
        public void SetHueOff(AngleOffsetTransform value)
        {
            hueOff = value;
        }
        public ColorFactor GetHueMod()
        {
            return hueMod;
        }
        public void SetHueMod(ColorFactor value)
        {
            hueMod = value;
        }
        public ColorEffect GetSat()
        {
            return sat;
        }
        public void SetSat(ColorEffect value)
        {
            sat = value;
        }
        public ColorEffect GetSatOff()
        {
            return satOff;
        }
        public void SetSatOff(ColorEffect value)
        {
            satOff = value;
        }
        public ColorEffect GetSatMod()
        {
            return satMod;
        }
        public void SetSatMod(ColorEffect value)
        {
            satMod = value;
        }
        public ColorEffect GetLum()
        {
            return lum;
        }
        public void SetLum(ColorEffect value)
        {
            lum = value;
        }
        /// <summary>
        /// The lumMod accessors come before the lumOff accessors here, and WriteChildren writes
        /// lumMod before lumOff in the same order. The parser accepts the two elements in either
        /// order.
        /// </summary>
        public ColorEffect GetLumMod()
        {
            return lumMod;
        }
        public void SetLumMod(ColorEffect value)
        {
            lumMod = value;
        }
        public ColorEffect GetLumOff()
        {
            return lumOff;
        }
        public void SetLumOff(ColorEffect value)
        {
            lumOff = value;
        }
        public ColorEffect GetRed()
        {
            return red;
        }
        public void SetRed(ColorEffect value)
        {
            red = value;
        }
        public ColorEffect GetRedOff()
        {
            return redOff;
        }
        public void SetRedOff(ColorEffect value)
        {
            redOff = value;
        }
        public ColorEffect GetRedMod()
        {
            return redMod;
        }
        public void SetRedMod(ColorEffect value)
        {
            redMod = value;
        }
        public ColorEffect GetGreen()
        {
            return green;
        }
        public void SetGreen(ColorEffect value)
        {
            green = value;
        }
        public ColorEffect GetGreenOff()
        {
            return greenOff;
        }
        public void SetGreenOff(ColorEffect value)
        {
            greenOff = value;
        }
        public ColorEffect GetGreenMod()
        {
            return greenMod;
        }
        public void SetGreenMod(ColorEffect value)
        {
            greenMod = value;
        }
        public ColorEffect GetBlue()
        {
            return blue;
        }
        public void SetBlue(ColorEffect value)
        {
            blue = value;
        }
        public ColorEffect GetBlueOff()
        {
            return blueOff;
        }
        public void SetBlueOff(ColorEffect value)
        {
            blueOff = value;
        }
        public ColorEffect GetBlueMod()
        {
            return blueMod;
        }
        public void SetBlueMod(ColorEffect value)
        {
            blueMod = value;
        }
        public IgnoredContent GetGamma()
        {
            return gamma;
        }
        public void SetGamma(IgnoredContent value)
        {
            gamma = value;
        }
        public GenericDrawingElement GetInvGamma()
        {
            return invGamma;
        }
        public void SetInvGamma(GenericDrawingElement value)
        {
            invGamma = value;
        }
#endregion
#region - Serializers

public override void WriteElement(TextWriter writer, string parentElemName, WriteContext parentInfo, bool includeSchemaPrefix)
{
    // Adds the DrawingML main namespace and forwards to the base overload that takes a namespace,
    // so callers give only the element name.
    WriteElement(writer, parentElemName, "http://schemas.openxmlformats.org/drawingml/2006/main", parentInfo, includeSchemaPrefix);
}
public override void WriteElement(TextWriter writer, string parentElemName, WriteContext parentInfo)
{
    // Same as the overload above, for callers that pass no includeSchemaPrefix flag.
    WriteElement(writer, parentElemName, "http://schemas.openxmlformats.org/drawingml/2006/main", parentInfo);
}

/// <summary>
/// val is written when valSpecified is set.
/// </summary>
public override  void WriteAttributes(System.IO.TextWriter writer)
{
        // Write attributes
    if (valSpecified)
    {
    // With valSpecified true, the output is a leading space, then val=", then whatever
    // ElementBase.WriteValue produces for val, then the closing quote. With valSpecified false,
    // nothing is written.
    writer.Write(" val=\""); ElementBase.WriteValue(writer, val); writer.Write("\"");
    }
}
public override void WriteChildren(System.IO.TextWriter writer, WriteContext parentInfo)
{
        // Transform list entries always come first, ahead of all named children, whatever order
        // they had in the source XML.
        WriteElements(writer, parentInfo);
        // The named children follow in this fixed sequence. Reordering these calls changes the
        // element order in the written XML.
        WriteTint(writer, parentInfo);
        WriteShade(writer, parentInfo);
        WriteComp(writer, parentInfo);
        WriteInv(writer, parentInfo);
        WriteGray(writer, parentInfo);
        WriteAlpha(writer, parentInfo);
        WriteAlphaOff(writer, parentInfo);
        WriteAlphaMod(writer, parentInfo);
        WriteHue(writer, parentInfo);
        WriteHueOff(writer, parentInfo);
        WriteHueMod(writer, parentInfo);
        WriteSat(writer, parentInfo);
        WriteSatOff(writer, parentInfo);
        WriteSatMod(writer, parentInfo);
        WriteLum(writer, parentInfo);
        WriteLumMod(writer, parentInfo);
        WriteLumOff(writer, parentInfo);
        WriteRed(writer, parentInfo);
        WriteRedOff(writer, parentInfo);
        WriteRedMod(writer, parentInfo);
        WriteGreen(writer, parentInfo);
        WriteGreenOff(writer, parentInfo);
        WriteGreenMod(writer, parentInfo);
        WriteBlue(writer, parentInfo);
        WriteBlueOff(writer, parentInfo);
        WriteBlueMod(writer, parentInfo);
        WriteGamma(writer, parentInfo);
        // Every one of the 28 named Write calls outputs a newline even when its field is null. A
        // color with only tint set therefore still writes 28 newlines, plus one for each
        // transforms entry.
        WriteInvGamma(writer, parentInfo);
}


/// <summary>
/// Like all the named Write methods below, this one writes a separating newline and then, only if
/// the field is set, the child under its fixed element name in the main namespace.
/// </summary>
public void WriteTint(TextWriter writer, WriteContext info)
{
	// The newline is written before the null check, so it appears even when no element follows.
	writer.Write("\n");
	if (tint != null)
	{
		tint.WriteElement(writer, "tint", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteShade(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (shade != null)
	{
		shade.WriteElement(writer, "shade", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteComp(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (comp != null)
	{
		comp.WriteElement(writer, "comp", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteInv(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (inv != null)
	{
		inv.WriteElement(writer, "inv", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteGray(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (gray != null)
	{
		gray.WriteElement(writer, "gray", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteAlpha(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (alpha != null)
	{
		alpha.WriteElement(writer, "alpha", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteAlphaOff(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (alphaOff != null)
	{
		alphaOff.WriteElement(writer, "alphaOff", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteAlphaMod(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (alphaMod != null)
	{
		alphaMod.WriteElement(writer, "alphaMod", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteHue(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (hue != null)
	{
		hue.WriteElement(writer, "hue", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteHueOff(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (hueOff != null)
	{
		hueOff.WriteElement(writer, "hueOff", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteHueMod(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (hueMod != null)
	{
		hueMod.WriteElement(writer, "hueMod", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteSat(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (sat != null)
	{
		sat.WriteElement(writer, "sat", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteSatOff(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (satOff != null)
	{
		satOff.WriteElement(writer, "satOff", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteSatMod(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (satMod != null)
	{
		satMod.WriteElement(writer, "satMod", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteLum(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (lum != null)
	{
		lum.WriteElement(writer, "lum", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

/// <summary>
/// Writes lumMod; WriteChildren calls it before WriteLumOff.
/// </summary>
public void WriteLumMod(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (lumMod != null)
	{
		lumMod.WriteElement(writer, "lumMod", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteLumOff(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (lumOff != null)
	{
		lumOff.WriteElement(writer, "lumOff", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteRed(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (red != null)
	{
		red.WriteElement(writer, "red", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteRedOff(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (redOff != null)
	{
		redOff.WriteElement(writer, "redOff", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteRedMod(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (redMod != null)
	{
		redMod.WriteElement(writer, "redMod", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteGreen(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (green != null)
	{
		green.WriteElement(writer, "green", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteGreenOff(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (greenOff != null)
	{
		greenOff.WriteElement(writer, "greenOff", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteGreenMod(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (greenMod != null)
	{
		greenMod.WriteElement(writer, "greenMod", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteBlue(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (blue != null)
	{
		blue.WriteElement(writer, "blue", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteBlueOff(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (blueOff != null)
	{
		blueOff.WriteElement(writer, "blueOff", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteBlueMod(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (blueMod != null)
	{
		blueMod.WriteElement(writer, "blueMod", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteGamma(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (gamma != null)
	{
		gamma.WriteElement(writer, "gamma", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

public void WriteInvGamma(TextWriter writer, WriteContext info)
{
	writer.Write("\n");
	if (invGamma != null)
	{
		invGamma.WriteElement(writer, "invGamma", "http://schemas.openxmlformats.org/drawingml/2006/main", info);
	}
}

/// <summary>
/// Writes the entries of the transforms list in list order, before the named fields.
/// </summary>
public void WriteElements(TextWriter writer, WriteContext info)
{
	// A null list writes nothing, not even newlines.
	if (transforms == null) return;
	foreach (ColorTransformItem childElem in transforms) 
	{
		// Each entry gets a newline, including a null entry, which then produces no element.
		writer.Write("\n");
		if (childElem != null) 
		{
			// The element name comes from GetElementName with the EG_ColorTransform group and the
			// entry's runtime type. Entries of different types in the same list can therefore be
			// written under different element names.
			childElem.WriteElement(writer, this.GetElementName("EG_ColorTransform", childElem.GetType()), "http://schemas.openxmlformats.org/drawingml/2006/main", info);
		}
	}
}

#endregion
#region - Deep Copy Methods

/// <summary>
/// Builds a new instance with the parameterless constructor and copies val, valSpecified, every
/// named field and every transforms entry into it.
/// </summary>
public  ColorChoice DeepCopy()
{
	ColorChoice copy = new ColorChoice();
	
	// val is assigned as it is, and valSpecified is copied with it so the copy writes the same val
	// attribute.
	copy.val = this.val;
	copy.valSpecified = this.valSpecified;

	// handle the subelements
		copy.tint = this.tint == null ? null : tint.DeepCopy();
		// Each child is copied only when it is set, so a null field stays null in the copy. The
		// copy call is chosen per type: most use DeepCopy, but gray uses CreateEmpty, alphaOff and
		// gamma use CreateCopy, and invGamma uses Clone.
		copy.shade = this.shade == null ? null : shade.DeepCopy();
		copy.comp = this.comp == null ? null : comp.DeepCopy();
		copy.inv = this.inv == null ? null : inv.DeepCopy();
		copy.gray = this.gray == null ? null : gray.CreateEmpty();
		copy.alpha = this.alpha == null ? null : alpha.DeepCopy();
		copy.alphaOff = this.alphaOff == null ? null : alphaOff.CreateCopy();
		copy.alphaMod = this.alphaMod == null ? null : alphaMod.DeepCopy();
		copy.hue = this.hue == null ? null : hue.DeepCopy();
		copy.hueOff = this.hueOff == null ? null : hueOff.DeepCopy();
		copy.hueMod = this.hueMod == null ? null : hueMod.DeepCopy();
		copy.sat = this.sat == null ? null : sat.DeepCopy();
		copy.satOff = this.satOff == null ? null : satOff.DeepCopy();
		copy.satMod = this.satMod == null ? null : satMod.DeepCopy();
		copy.lum = this.lum == null ? null : lum.DeepCopy();
		copy.lumMod = this.lumMod == null ? null : lumMod.DeepCopy();
		copy.lumOff = this.lumOff == null ? null : lumOff.DeepCopy();
		copy.red = this.red == null ? null : red.DeepCopy();
		copy.redOff = this.redOff == null ? null : redOff.DeepCopy();
		copy.redMod = this.redMod == null ? null : redMod.DeepCopy();
		copy.green = this.green == null ? null : green.DeepCopy();
		copy.greenOff = this.greenOff == null ? null : greenOff.DeepCopy();
		copy.greenMod = this.greenMod == null ? null : greenMod.DeepCopy();
		copy.blue = this.blue == null ? null : blue.DeepCopy();
		copy.blueOff = this.blueOff == null ? null : blueOff.DeepCopy();
		copy.blueMod = this.blueMod == null ? null : blueMod.DeepCopy();
		copy.gamma = this.gamma == null ? null : gamma.CreateCopy();
		copy.invGamma = this.invGamma == null ? null : invGamma.Clone();
	// Each list entry is copied with Copy() and cast back to ColorTransformItem before being
	// added, keeping the order so WriteElements outputs the copy in the same sequence.
	foreach (ColorTransformItem elem in transforms)
	{
		copy.transforms.Add((ColorTransformItem)elem.Copy());
	}
	return copy;
}
/// <summary>
/// Callers working through IColorTransform get the same full copy as DeepCopy.
/// </summary>
public IColorTransform CloneColor()
{
    return DeepCopy();
}
/// <summary>
/// Callers working through ElementBase also get the result of DeepCopy, so both clone paths produce
/// equal copies.
/// </summary>
public override ElementBase CloneElement()
{
    return DeepCopy();
}
#endregion

#region - Property Backing Fields
// property: Private variables
ColorScalar tint = null;
/// <summary>
/// Every named child field starts as null and stays null unless the parser or a setter fills it. A
/// null field is written as a bare newline and copied as null.
/// </summary>
ColorScalar shade = null;
ColorComposite comp = null;
ColorInverse inv = null;
EmptyGraphicFrameLocks gray = null;
ColorScalar alpha = null;
ValueElement2 alphaOff = null;
ColorFactor alphaMod = null;
AngleTransform hue = null;
AngleOffsetTransform hueOff = null;
ColorFactor hueMod = null;
ColorEffect sat = null;
ColorEffect satOff = null;
ColorEffect satMod = null;
ColorEffect lum = null;
ColorEffect lumMod = null;
ColorEffect lumOff = null;
ColorEffect red = null;
ColorEffect redOff = null;
ColorEffect redMod = null;
ColorEffect green = null;
ColorEffect greenOff = null;
ColorEffect greenMod = null;
ColorEffect blue = null;
ColorEffect blueOff = null;
ColorEffect blueMod = null;
IgnoredContent gamma = null;
GenericDrawingElement invGamma = null;

    /// <summary>
    /// Holds the parsed val; it is written only when valSpecified is true.
    /// </summary>
    object val;
    /// <summary>
    /// Set only when the constructor parses a non-empty val attribute or DeepCopy copies it. It
    /// decides whether WriteAttributes writes val.
    /// </summary>
    bool valSpecified;
/// <summary>
/// Starts as null and gets a new empty list from ClearState. WriteElements writes its entries
/// before all named children, and DeepCopy copies them one by one.
/// </summary>
System.Collections.Generic.List<ColorTransformItem> transforms = null;
#endregion
}
	#endregion
}
