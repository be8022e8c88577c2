/*
 * Turns one drawingml 2006 main color element that carries r, g and b attributes into an object,
 * and writes that object back out as XML text. The reader constructor keeps the three attributes
 * as raw strings, then walks the element's content and stores each recognized color-modifier child
 * in its own field, after first giving the base ProcessElement a chance to claim each element. For
 * output, the two WriteElement overloads pass the drawingml main namespace to the base
 * WriteElementCore, while WriteAttributes and WriteChildren emit the attribute text and the
 * children, with the colorTransforms list first and then the named modifiers in a fixed order.
 * CloneSrgbColor copies every field, the two interface clone methods both return its result, and
 * ClearState is where colorTransforms gets a fresh empty list.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;
    
    
    internal partial class SrgbColor2 : ElementBase, IColorChoice, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
    {
        
        /// <summary>
        /// Leaves every field at its default. CloneSrgbColor uses this constructor and then assigns
        /// each field itself.
        /// </summary>
        public SrgbColor2()
        {
        }
        
        /// <summary>
        /// Reads attributes from the reader's current node, so after the base constructor runs the
        /// reader must still be on this element's start tag. It then advances the same reader
        /// through the element's content until EOF.
        /// </summary>
        public SrgbColor2(XmlReader reader) : 
                base(reader)
        {
            // Attributes are looked up by local name in the empty namespace, so an r attribute
            // with a namespace prefix is not picked up.
            string value = reader.GetAttribute("r", "");
            // A missing attribute gives null and an empty one gives "", and both leave rValue and
            // rSpecified untouched. For example, r="" keeps rSpecified false, while g="80" sets
            // gValue to "80" and gSpecified to true.
            if ((value != null))
            {
                if ((value.Length > 0))
                {
                    // Convert.ToString on a string returns that same string, so the culture
                    // argument has no effect and the text is kept exactly as written, with no
                    // numeric parsing or range check.
                    this.rValue = System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                    this.rSpecified = true;
                }
            }
            // Same rule as for r: only a present, non-empty g value is stored and flagged as
            // specified.
            value = reader.GetAttribute("g", "");
            if ((value != null))
            {
                if ((value.Length > 0))
                {
                    this.gValue = System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                    this.gSpecified = true;
                }
            }
            // Same rule for b. A value that is present but empty is treated the same as an absent
            // one.
            value = reader.GetAttribute("b", "");
            if ((value != null))
            {
                if ((value.Length > 0))
                {
                    this.bValue = System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                    this.bSpecified = true;
                }
            }
            // Set when reader.Skip() has already moved the reader to the next node. The following
            // iteration then examines that node instead of calling Read again and passing over it.
            bool skipped = false;
            // The loop stops only when the reader reaches its end. This limits it to this element
            // only when the reader is scoped to the element, as the subtree readers built below
            // are for each child.
            while (!(reader.EOF))
            {
                if (!skipped)
                {
                    // The first pass moves off the start tag whose attributes were just read, onto
                    // the first node of the content.
                    reader.Read();
                }
                // Cleared before the new node is examined, so that a single Skip suppresses
                // exactly one Read.
                skipped = false;
                // Only element nodes are handled, and text, whitespace and end tags fall through
                // to the next Read. An element that ProcessElement does not claim and that matches
                // none of the names below is not stored or skipped, so the next Read steps into
                // its content and any nested elements are still matched by name.
                if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                {
                    // The base class is asked first. If it returns true, the element is treated as
                    // handled and its whole subtree is skipped, so none of the name checks below
                    // apply to it.
                    skipped = this.ProcessElement(reader);
                    if (skipped)
                    {
                        // Skip moves past the element's end tag to the following node, which is
                        // why skipped stays true and the next iteration does not call Read.
                        reader.Skip();
                    }
                    else if ((reader.LocalName == "tint"))
                    {
                        // ReadSubtree gives the child a reader bounded by this one element, so the
                        // child's own EOF loop ends at the child's end tag and not at the end of
                        // the outer content.
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        // A new subtree reader starts before its root. This Read positions it on
                        // the tint start tag, which is where the child constructor expects to find
                        // its attributes.
                        tmpReader.Read();
                        // A second tint element replaces the first, because each name maps to a
                        // single field. The same holds for every modifier below, so only the last
                        // occurrence of each name is kept.
                        tint = new StringValueElement(tmpReader);
                    }
                    else if ((reader.LocalName == "shade"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        shade = new StringValueElement(tmpReader);
                    }
                    else if ((reader.LocalName == "comp"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        comp = new EmptyElement(tmpReader);
                    }
                    else if ((reader.LocalName == "inv"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        inv = new PassThroughElement(tmpReader);
                    }
                    else if ((reader.LocalName == "gray"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        // The gray child is stored as an EmptyGraphicFrameLocks, unlike the
                        // neighbouring comp and inv, which use EmptyElement and
                        // PassThroughElement.
                        gray = new EmptyGraphicFrameLocks(tmpReader);
                    }
                    else if ((reader.LocalName == "alpha"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        alpha = new StringValueElement(tmpReader);
                    }
                    else if ((reader.LocalName == "alphaOff"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        // alphaOff uses ValueElement2, while alpha and alphaMod use
                        // StringValueElement and TextValueElement. Each field's type fixes which
                        // class parses that child.
                        alphaOff = new ValueElement2(tmpReader);
                    }
                    else if ((reader.LocalName == "alphaMod"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        alphaMod = new TextValueElement(tmpReader);
                    }
                    else if ((reader.LocalName == "hue"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        hue = new IntValueElement3(tmpReader);
                    }
                    else if ((reader.LocalName == "hueOff"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        // hueOff is parsed as an IntegerAttribute, hue as an IntValueElement3 and
                        // hueMod as a TextValueElement.
                        hueOff = new IntegerAttribute(tmpReader);
                    }
                    else if ((reader.LocalName == "hueMod"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        hueMod = new TextValueElement(tmpReader);
                    }
                    else if ((reader.LocalName == "sat"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        // From sat through blueMod, all fifteen saturation, luminance and
                        // per-channel modifiers share the StringAttributeElement type.
                        sat = new StringAttributeElement(tmpReader);
                    }
                    else if ((reader.LocalName == "satOff"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        satOff = new StringAttributeElement(tmpReader);
                    }
                    else if ((reader.LocalName == "satMod"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        satMod = new StringAttributeElement(tmpReader);
                    }
                    else if ((reader.LocalName == "lum"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        lum = new StringAttributeElement(tmpReader);
                    }
                    else if ((reader.LocalName == "lumMod"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        lumMod = new StringAttributeElement(tmpReader);
                    }
                    else if ((reader.LocalName == "lumOff"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        lumOff = new StringAttributeElement(tmpReader);
                    }
                    else if ((reader.LocalName == "red"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        red = new StringAttributeElement(tmpReader);
                    }
                    else if ((reader.LocalName == "redOff"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        redOff = new StringAttributeElement(tmpReader);
                    }
                    else if ((reader.LocalName == "redMod"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        redMod = new StringAttributeElement(tmpReader);
                    }
                    else if ((reader.LocalName == "green"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        green = new StringAttributeElement(tmpReader);
                    }
                    else if ((reader.LocalName == "greenOff"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        greenOff = new StringAttributeElement(tmpReader);
                    }
                    else if ((reader.LocalName == "greenMod"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        greenMod = new StringAttributeElement(tmpReader);
                    }
                    else if ((reader.LocalName == "blue"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        blue = new StringAttributeElement(tmpReader);
                    }
                    else if ((reader.LocalName == "blueOff"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        blueOff = new StringAttributeElement(tmpReader);
                    }
                    else if ((reader.LocalName == "blueMod"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        blueMod = new StringAttributeElement(tmpReader);
                    }
                    else if ((reader.LocalName == "gamma"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        // gamma is read into a ColorModifierSet and invGamma into an
                        // InverseGammaTransform, the last two names this chain recognizes.
                        gamma = new ColorModifierSet(tmpReader);
                    }
                    else if ((reader.LocalName == "invGamma"))
                    {
                        System.Xml.XmlReader tmpReader = reader.ReadSubtree();
                        tmpReader.Read();
                        invGamma = new InverseGammaTransform(tmpReader);
                    }
                }
            }
        }
        
        /// <summary>
        /// Passes the drawingml main namespace URI, together with the caller's element name, write
        /// context and namespace-declaration flag, to the base WriteElementCore.
        /// </summary>
        public override void WriteElement(System.IO.TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces, bool declareNamespaces)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces, declareNamespaces);
        }
        
        /// <summary>
        /// Same as the overload above but without the declareNamespaces argument, and it calls the
        /// matching WriteElementCore overload.
        /// </summary>
        public override void WriteElement(System.IO.TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
        }
        
        /// <summary>
        /// Emits r, g and b every time, in that order, each wrapped in double quotes. The
        /// rSpecified, gSpecified and bSpecified flags are not consulted here, so an attribute
        /// absent on input still produces r="...", g="..." or b="..." with whatever the field
        /// holds.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter writer)
        {
            writer.Write(" r=\"");
            // ElementBase.WriteValue decides how the stored string is rendered between the quotes.
            ElementBase.WriteValue(writer, this.rValue);
            writer.Write("\"");
            writer.Write(" g=\"");
            ElementBase.WriteValue(writer, this.gValue);
            writer.Write("\"");
            writer.Write(" b=\"");
            ElementBase.WriteValue(writer, this.bValue);
            writer.Write("\"");
        }
        
        /// <summary>
        /// Child order is fixed: the colorTransforms list, then tint, shade, comp, inv, gray, the
        /// alpha group, the hue group, sat, lum, the red, green and blue groups, gamma and
        /// invGamma. Reordering these calls changes the order of the output elements.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            // The list goes out before any named modifier. Its items therefore always come ahead
            // of tint even if they appeared after it in the input.
            this.WriteColorTransforms(writer, namespaces);
            this.WriteTint(writer, namespaces);
            this.WriteShade(writer, namespaces);
            this.WriteComp(writer, namespaces);
            this.WriteInv(writer, namespaces);
            this.WriteGray(writer, namespaces);
            this.WriteAlpha(writer, namespaces);
            this.WriteAlphaOff(writer, namespaces);
            this.WriteAlphaMod(writer, namespaces);
            this.WriteHue(writer, namespaces);
            this.WriteHueOff(writer, namespaces);
            this.WriteHueMod(writer, namespaces);
            this.WriteSat(writer, namespaces);
            this.WriteSatOff(writer, namespaces);
            this.WriteSatMod(writer, namespaces);
            this.WriteLum(writer, namespaces);
            this.WriteLumMod(writer, namespaces);
            this.WriteLumOff(writer, namespaces);
            this.WriteRed(writer, namespaces);
            this.WriteRedOff(writer, namespaces);
            this.WriteRedMod(writer, namespaces);
            this.WriteGreen(writer, namespaces);
            this.WriteGreenOff(writer, namespaces);
            this.WriteGreenMod(writer, namespaces);
            this.WriteBlue(writer, namespaces);
            this.WriteBlueOff(writer, namespaces);
            this.WriteBlueMod(writer, namespaces);
            this.WriteGamma(writer, namespaces);
            this.WriteInvGamma(writer, namespaces);
        }
        
        /// <summary>
        /// Every named-child writer follows this shape: a newline, then the child written under a
        /// fixed local name in the drawingml main namespace if the field is not null.
        /// </summary>
        public void WriteTint(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            // The newline is written even when tint is null, so each of the twenty-nine named
            // writers adds one line break whether or not it outputs an element.
            writer.Write("\n");
            if ((this.tint != null))
            {
                // The element name is passed as a literal that matches the name the reader
                // constructor checks, which keeps the read and write sides aligned.
                this.tint.Write(writer, "tint", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteShade(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.shade != null))
            {
                this.shade.Write(writer, "shade", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteComp(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.comp != null))
            {
                this.comp.Write(writer, "comp", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteInv(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.inv != null))
            {
                this.inv.Write(writer, "inv", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteGray(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            // gray is written through the EmptyGraphicFrameLocks instance's own Write method,
            // under the name "gray".
            if ((this.gray != null))
            {
                this.gray.Write(writer, "gray", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteAlpha(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.alpha != null))
            {
                this.alpha.Write(writer, "alpha", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteAlphaOff(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.alphaOff != null))
            {
                // alphaOff is written through its ValueElement2 type. Each field's own Write
                // method decides how that child's attributes and content appear.
                this.alphaOff.Write(writer, "alphaOff", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteAlphaMod(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.alphaMod != null))
            {
                this.alphaMod.Write(writer, "alphaMod", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteHue(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.hue != null))
            {
                this.hue.Write(writer, "hue", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteHueOff(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.hueOff != null))
            {
                // hueOff goes through IntegerAttribute.Write under the name "hueOff". A null field
                // gives only the line break.
                this.hueOff.Write(writer, "hueOff", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteHueMod(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.hueMod != null))
            {
                this.hueMod.Write(writer, "hueMod", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteSat(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.sat != null))
            {
                this.sat.Write(writer, "sat", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteSatOff(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.satOff != null))
            {
                this.satOff.Write(writer, "satOff", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteSatMod(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.satMod != null))
            {
                this.satMod.Write(writer, "satMod", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteLum(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.lum != null))
            {
                this.lum.Write(writer, "lum", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteLumMod(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.lumMod != null))
            {
                this.lumMod.Write(writer, "lumMod", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteLumOff(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.lumOff != null))
            {
                this.lumOff.Write(writer, "lumOff", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteRed(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.red != null))
            {
                this.red.Write(writer, "red", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteRedOff(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.redOff != null))
            {
                this.redOff.Write(writer, "redOff", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteRedMod(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.redMod != null))
            {
                this.redMod.Write(writer, "redMod", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteGreen(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.green != null))
            {
                this.green.Write(writer, "green", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteGreenOff(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.greenOff != null))
            {
                this.greenOff.Write(writer, "greenOff", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteGreenMod(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.greenMod != null))
            {
                this.greenMod.Write(writer, "greenMod", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteBlue(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.blue != null))
            {
                this.blue.Write(writer, "blue", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteBlueOff(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.blueOff != null))
            {
                this.blueOff.Write(writer, "blueOff", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteBlueMod(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.blueMod != null))
            {
                this.blueMod.Write(writer, "blueMod", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteGamma(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.gamma != null))
            {
                // gamma is written through ColorModifierSet.Write, which handles its own content.
                this.gamma.Write(writer, "gamma", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        public void WriteInvGamma(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            writer.Write("\n");
            if ((this.invGamma != null))
            {
                // invGamma is the last child written, because WriteInvGamma is the final call in
                // WriteChildren.
                this.invGamma.Write(writer, "invGamma", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
            }
        }
        
        /// <summary>
        /// Writes each item of colorTransforms in list order. If the list itself is null, nothing
        /// is written, not even a line break.
        /// </summary>
        public void WriteColorTransforms(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces)
        {
            if ((this.colorTransforms != null))
            {
                // The explicit enumerator with try/finally has the same effect as a foreach loop:
                // the enumerator is disposed even if writing an item throws.
                System.Collections.Generic.IEnumerator<ColorTransformChoice> enumerator = default(System.Collections.Generic.IEnumerator<ColorTransformChoice>);
                enumerator = this.colorTransforms.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        ColorTransformChoice objectToSerialize = enumerator.Current;
                        // A line break is written for every entry, including a null entry, which
                        // is then skipped without any element.
                        writer.Write("\n");
                        if ((objectToSerialize != null))
                        {
                            // Unlike the named writers, the element name here is not fixed.
                            // GetElementName is given the group key "EG_ColorTransform" and the
                            // item's runtime type, so items of different classes can come out
                            // under different names.
                            objectToSerialize.Write(writer, this.GetElementName("EG_ColorTransform", objectToSerialize.GetType()), "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
                        }
                    }
                }
                finally
                {
                    if ((enumerator != null))
                    {
                        // Disposal happens in the finally block, so it also runs when an exception
                        // leaves the loop early.
                        enumerator.Dispose();
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds a new instance field by field: the attribute strings and their flags are assigned
        /// directly, and each child is replaced by the result of that child type's own copy method.
        /// </summary>
        public SrgbColor2 CloneSrgbColor()
        {
            SrgbColor2 obj = new SrgbColor2();
            // Strings are immutable, so sharing rValue, gValue and bValue with the copy is
            // harmless. The Specified flags are copied too, so the copy keeps the same record of
            // which attributes were present on input.
            obj.rValue = this.rValue;
            obj.rSpecified = this.rSpecified;
            obj.gValue = this.gValue;
            obj.gSpecified = this.gSpecified;
            obj.bValue = this.bValue;
            obj.bSpecified = this.bSpecified;
            // A null child stays null and any other child is copied through its own type's method.
            // Each call matches that field's declared type, for example CloneStringValue for
            // StringValueElement and CloneStringAttribute for StringAttributeElement.
            obj.tint = (this.tint != null) ? this.tint.CloneStringValue() : null;
            obj.shade = (this.shade != null) ? this.shade.CloneStringValue() : null;
            obj.comp = (this.comp != null) ? this.comp.CloneTyped() : null;
            obj.inv = (this.inv != null) ? this.inv.ClonePassThrough() : null;
            // gray is copied through CreateEmpty, the method this code uses for
            // EmptyGraphicFrameLocks.
            obj.gray = (this.gray != null) ? this.gray.CreateEmpty() : null;
            obj.alpha = (this.alpha != null) ? this.alpha.CloneStringValue() : null;
            obj.alphaOff = (this.alphaOff != null) ? this.alphaOff.CloneValue() : null;
            obj.alphaMod = (this.alphaMod != null) ? this.alphaMod.CloneTextValue() : null;
            obj.hue = (this.hue != null) ? this.hue.CloneIntValue() : null;
            // hueOff uses Duplicate and gamma uses Copy: the copy method names differ by child
            // type, and the pattern is the same for each.
            obj.hueOff = (this.hueOff != null) ? this.hueOff.Duplicate() : null;
            obj.hueMod = (this.hueMod != null) ? this.hueMod.CloneTextValue() : null;
            obj.sat = (this.sat != null) ? this.sat.CloneStringAttribute() : null;
            obj.satOff = (this.satOff != null) ? this.satOff.CloneStringAttribute() : null;
            obj.satMod = (this.satMod != null) ? this.satMod.CloneStringAttribute() : null;
            obj.lum = (this.lum != null) ? this.lum.CloneStringAttribute() : null;
            obj.lumMod = (this.lumMod != null) ? this.lumMod.CloneStringAttribute() : null;
            obj.lumOff = (this.lumOff != null) ? this.lumOff.CloneStringAttribute() : null;
            obj.red = (this.red != null) ? this.red.CloneStringAttribute() : null;
            obj.redOff = (this.redOff != null) ? this.redOff.CloneStringAttribute() : null;
            obj.redMod = (this.redMod != null) ? this.redMod.CloneStringAttribute() : null;
            obj.green = (this.green != null) ? this.green.CloneStringAttribute() : null;
            obj.greenOff = (this.greenOff != null) ? this.greenOff.CloneStringAttribute() : null;
            obj.greenMod = (this.greenMod != null) ? this.greenMod.CloneStringAttribute() : null;
            obj.blue = (this.blue != null) ? this.blue.CloneStringAttribute() : null;
            obj.blueOff = (this.blueOff != null) ? this.blueOff.CloneStringAttribute() : null;
            obj.blueMod = (this.blueMod != null) ? this.blueMod.CloneStringAttribute() : null;
            obj.gamma = (this.gamma != null) ? this.gamma.Copy() : null;
            obj.invGamma = (this.invGamma != null) ? this.invGamma.CloneInverseGamma() : null;
            // This loop reads this.colorTransforms and adds to obj.colorTransforms without a null
            // check, so both lists must exist when CloneSrgbColor runs. ClearState is the place in
            // this class that assigns a new list to the field.
            System.Collections.Generic.IEnumerator<ColorTransformChoice> enumerator = default(System.Collections.Generic.IEnumerator<ColorTransformChoice>);
            enumerator = this.colorTransforms.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    ColorTransformChoice fe = enumerator.Current;
                    // Each item is copied through CreateBaseElement and cast back to
                    // ColorTransformChoice, so the copy's list holds new item objects in the same
                    // order, not the original references.
                    obj.colorTransforms.Add(((ColorTransformChoice)(fe.CreateBaseElement())));
                }
            }
            finally
            {
                if ((enumerator != null))
                {
                    enumerator.Dispose();
                }
            }
            return obj;
        }
        
        /// <summary>
        /// Satisfies IColorChoice by returning the same copy CloneSrgbColor builds, so callers
        /// holding only the interface still get a full SrgbColor2.
        /// </summary>
        public IColorChoice CloneColor()
        {
            return this.CloneSrgbColor();
        }
        
        /// <summary>
        /// The ElementBase override also routes to CloneSrgbColor, so both clone entry points
        /// produce identical copies.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return this.CloneSrgbColor();
        }
        
        /// <summary>
        /// Has no effect for this type: no field is reset here.
        /// </summary>
        protected override void ResetState()
        {
        }
        
        /// <summary>
        /// Also has no effect here: no field is set up through this hook.
        /// </summary>
        protected override void InitializeState()
        {
        }
        
        /// <summary>
        /// The only state this hook touches is the transform list. The r, g and b fields and all
        /// named children are left as they are.
        /// </summary>
        protected override void ClearState()
        {
            // Assigns a new empty list rather than clearing the old one, so any other code holding
            // the previous list keeps its items.
            this.colorTransforms = new System.Collections.Generic.List<ColorTransformChoice>();
        }
        
        /// <summary>
        /// Plain get and set with no checks. Setting null removes tint from the output but still
        /// leaves its line break, because WriteTint writes the newline first. All properties below
        /// behave the same way for their own fields.
        /// </summary>
        public StringValueElement Tint
        {
            get
            {
                return this.tint;
            }
            set
            {
                this.tint = value;
            }
        }
        
        public StringValueElement Shade
        {
            get
            {
                return this.shade;
            }
            set
            {
                this.shade = value;
            }
        }
        
        public EmptyElement Comp
        {
            get
            {
                return this.comp;
            }
            set
            {
                this.comp = value;
            }
        }
        
        public PassThroughElement Inv
        {
            get
            {
                return this.inv;
            }
            set
            {
                this.inv = value;
            }
        }
        
        /// <summary>
        /// Exposes the gray child as its stored type, EmptyGraphicFrameLocks.
        /// </summary>
        public EmptyGraphicFrameLocks Gray
        {
            get
            {
                return this.gray;
            }
            set
            {
                this.gray = value;
            }
        }
        
        public StringValueElement Alpha
        {
            get
            {
                return this.alpha;
            }
            set
            {
                this.alpha = value;
            }
        }
        
        /// <summary>
        /// Typed as ValueElement2, so assigning AlphaOff needs an instance of that class, not the
        /// StringValueElement that Alpha uses.
        /// </summary>
        public ValueElement2 AlphaOff
        {
            get
            {
                return this.alphaOff;
            }
            set
            {
                this.alphaOff = value;
            }
        }
        
        public TextValueElement AlphaMod
        {
            get
            {
                return this.alphaMod;
            }
            set
            {
                this.alphaMod = value;
            }
        }
        
        public IntValueElement3 Hue
        {
            get
            {
                return this.hue;
            }
            set
            {
                this.hue = value;
            }
        }
        
        /// <summary>
        /// Typed as IntegerAttribute. This is the field that CloneSrgbColor copies through
        /// Duplicate.
        /// </summary>
        public IntegerAttribute HueOff
        {
            get
            {
                return this.hueOff;
            }
            set
            {
                this.hueOff = value;
            }
        }
        
        public TextValueElement HueMod
        {
            get
            {
                return this.hueMod;
            }
            set
            {
                this.hueMod = value;
            }
        }
        
        /// <summary>
        /// Sat and the fourteen modifier properties that follow share the StringAttributeElement
        /// type, so an instance of that class could be moved between them, although each name is
        /// written separately.
        /// </summary>
        public StringAttributeElement Sat
        {
            get
            {
                return this.sat;
            }
            set
            {
                this.sat = value;
            }
        }
        
        public StringAttributeElement SatOff
        {
            get
            {
                return this.satOff;
            }
            set
            {
                this.satOff = value;
            }
        }
        
        public StringAttributeElement SatMod
        {
            get
            {
                return this.satMod;
            }
            set
            {
                this.satMod = value;
            }
        }
        
        public StringAttributeElement Lum
        {
            get
            {
                return this.lum;
            }
            set
            {
                this.lum = value;
            }
        }
        
        public StringAttributeElement LumMod
        {
            get
            {
                return this.lumMod;
            }
            set
            {
                this.lumMod = value;
            }
        }
        
        public StringAttributeElement LumOff
        {
            get
            {
                return this.lumOff;
            }
            set
            {
                this.lumOff = value;
            }
        }
        
        public StringAttributeElement Red
        {
            get
            {
                return this.red;
            }
            set
            {
                this.red = value;
            }
        }
        
        public StringAttributeElement RedOff
        {
            get
            {
                return this.redOff;
            }
            set
            {
                this.redOff = value;
            }
        }
        
        public StringAttributeElement RedMod
        {
            get
            {
                return this.redMod;
            }
            set
            {
                this.redMod = value;
            }
        }
        
        public StringAttributeElement Green
        {
            get
            {
                return this.green;
            }
            set
            {
                this.green = value;
            }
        }
        
        public StringAttributeElement GreenOff
        {
            get
            {
                return this.greenOff;
            }
            set
            {
                this.greenOff = value;
            }
        }
        
        public StringAttributeElement GreenMod
        {
            get
            {
                return this.greenMod;
            }
            set
            {
                this.greenMod = value;
            }
        }
        
        public StringAttributeElement Blue
        {
            get
            {
                return this.blue;
            }
            set
            {
                this.blue = value;
            }
        }
        
        public StringAttributeElement BlueOff
        {
            get
            {
                return this.blueOff;
            }
            set
            {
                this.blueOff = value;
            }
        }
        
        public StringAttributeElement BlueMod
        {
            get
            {
                return this.blueMod;
            }
            set
            {
                this.blueMod = value;
            }
        }
        
        /// <summary>
        /// Typed as ColorModifierSet. A value assigned here is written under the name "gamma" by
        /// WriteGamma.
        /// </summary>
        public ColorModifierSet Gamma
        {
            get
            {
                return this.gamma;
            }
            set
            {
                this.gamma = value;
            }
        }
        
        /// <summary>
        /// Typed as InverseGammaTransform. A value assigned here is written last among the
        /// children, under the name "invGamma".
        /// </summary>
        public InverseGammaTransform InvGamma
        {
            get
            {
                return this.invGamma;
            }
            set
            {
                this.invGamma = value;
            }
        }
    }
}
