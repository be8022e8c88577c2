/*
 * Reads and writes a docPropsVTypes array element that holds optional bounds, a base type and a
 * set of typed child values. The XmlReader constructor first reads the lBounds, uBounds and
 * baseType attributes. It then walks the child elements and appends each one to a list chosen by
 * its local name; nested variant elements are parsed into VariantValue objects kept in
 * choiceItems. WriteChildren writes those lists back out in a fixed order through the typed Write
 * methods. Clone copies every list into a new instance and deep-copies the choice items.
 * ClearState builds the empty lists and registers the "variant" name that WriteVariants looks up.
 */
using System;
using System.Xml;
using System.Web;
using System.IO;
using System.Collections.Generic;
using S = RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
internal partial class VariantArray : VTypeElement {
public VariantArray()
{
}
/// <summary>
/// Builds the array from a reader positioned on its start element, after the base constructor has
/// seen the reader. The attributes are read before the child loop, because the loop's first Read
/// moves the reader off the start tag and GetAttribute would then no longer see them.
/// </summary>
public VariantArray(System.Xml.XmlReader reader) : base(reader)
{
    String val;
    // An absent or empty lBounds leaves lowerBound and lowerBoundSpecified at their defaults. A
    // non-empty value must be an integer: "3" gives 3, while "x" makes Convert.ToInt32 throw
    // FormatException and ends the whole parse.
    val = reader.GetAttribute("lBounds", "");
    if( val != null )
    {
        if (val.Length > 0)
        {
            lowerBound = System.Convert.ToInt32(val, System.Globalization.CultureInfo.InvariantCulture);
            lowerBoundSpecified = true;
        }
    }
    // Same rule as lBounds: only a non-empty value sets upperBound and raises its Specified flag.
    val = reader.GetAttribute("uBounds", "");
    if( val != null )
    {
        if (val.Length > 0)
        {
            upperBound = System.Convert.ToInt32(val, System.Globalization.CultureInfo.InvariantCulture);
            upperBoundSpecified = true;
        }
    }
    val = reader.GetAttribute("baseType", "");
    if( val != null )
    {
        if (val.Length > 0)
        {
            // The text is turned into the enum by VariantBaseTypeParser, and baseTypeSpecified
            // records that the attribute was present and non-empty.
            baseType = RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VariantBaseTypeParser.Parse(val);
            baseTypeSpecified = true;
        }
    }
    // skipped carries over one iteration. After reader.Skip the reader already sits on the next
    // node, so the following pass must not call Read again, or that node would be stepped over
    // unseen.
    bool skipped = false;
    while (!reader.EOF) {
        if (!skipped) {
            reader.Read();
        }
        skipped = false;
        // Text, whitespace, comments and end tags are passed over. Only element start tags pick a
        // list below.
        if (reader.NodeType != XmlNodeType.Element) {
            continue;
        }
        // Elements that ProcessElement claims (it returns true) are skipped whole, together with
        // their content, and are not matched by name.
        skipped = this.ProcessElement(reader);
        if (skipped) {
            reader.Skip();
            continue;
        }
        // A local name that matches no case falls out of the switch and is ignored. The loop then
        // reads on into that element's content.
        switch (reader.LocalName) {
            case "i1":
                if (int8Items == null) {
                    int8Items = new List<System.SByte>();
                }
                // ReadInnerXml consumes the whole element and leaves the reader on the node after
                // its end tag. The loop therefore keeps taking elements for as long as the next
                // node is another "i1". For <i1>1</i1><i1>2</i1> it adds 1 and then 2. If
                // whitespace sits between the elements, the whitespace node has an empty
                // LocalName, this loop stops, and the outer loop picks up the next element.
                do {
                    // ReadInnerXml returns the raw content with its entity references still
                    // escaped, and HtmlDecode turns them back into characters before conversion.
                    // Convert.ToSByte accepts only -128 to 127: "-5" gives -5, and "200" throws
                    // OverflowException.
                    int8Items.Add(System.Convert.ToSByte(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "i1");
                break;
            case "i2":
                if (int16Items == null) {
                    int16Items = new List<System.Int16>();
                }
                do {
                    // Same consecutive-element pattern; Convert.ToInt16 accepts -32768 to 32767.
                    int16Items.Add(System.Convert.ToInt16(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "i2");
                break;
            case "i4":
                if (int32Items == null) {
                    int32Items = new List<System.Int32>();
                }
                do {
                    int32Items.Add(System.Convert.ToInt32(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "i4");
                break;
            case "int":
                if (intItems == null) {
                    intItems = new List<System.Int32>();
                }
                do {
                    intItems.Add(System.Convert.ToInt32(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "int");
                break;
            case "ui1":
                if (uint8Items == null) {
                    uint8Items = new List<System.Byte>();
                }
                do {
                    // Convert.ToByte accepts 0 to 255, so "-1" or "256" throws OverflowException.
                    uint8Items.Add(System.Convert.ToByte(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "ui1");
                break;
            case "ui2":
                if (uint16Items == null) {
                    uint16Items = new List<System.UInt16>();
                }
                do {
                    uint16Items.Add(System.Convert.ToUInt16(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "ui2");
                break;
            case "ui4":
                if (uint32Items == null) {
                    uint32Items = new List<System.UInt32>();
                }
                do {
                    uint32Items.Add(System.Convert.ToUInt32(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "ui4");
                break;
            case "uint":
                if (uintItems == null) {
                    uintItems = new List<System.UInt32>();
                }
                do {
                    uintItems.Add(System.Convert.ToUInt32(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "uint");
                break;
            case "r4":
                if (floatItems == null) {
                    floatItems = new List<System.Double>();
                }
                do {
                    floatItems.Add(System.Convert.ToDouble(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "r4");
                break;
            case "r8":
                if (doubleItems == null) {
                    doubleItems = new List<System.Double>();
                }
                do {
                    doubleItems.Add(System.Convert.ToDouble(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "r8");
                break;
            // decimal values are also stored as Double, so digits beyond double precision are
            // rounded when parsed.
            case "decimal":
                if (decimalItems == null) {
                    decimalItems = new List<System.Double>();
                }
                do {
                    decimalItems.Add(System.Convert.ToDouble(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "decimal");
                break;
            case "bstr":
                if (stringItems == null) {
                    stringItems = new List<System.String>();
                }
                do {
                    // Convert.ToString of a string returns it unchanged; the stored value is the
                    // decoded text. For example, "a &amp; b" is stored as "a & b".
                    stringItems.Add(System.Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "bstr");
                break;
            case "date":
                if (dateItems == null) {
                    dateItems = new List<System.DateTime>();
                }
                do {
                    dateItems.Add(System.Convert.ToDateTime(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "date");
                break;
            case "bool":
                if (boolItems == null) {
                    boolItems = new List<S.BooleanConverter>();
                }
                do {
                    // Each bool value is parsed by S.BooleanConverter.Parse from the decoded text
                    // rather than by Convert.
                    boolItems.Add(S.BooleanConverter.Parse(HttpUtility.HtmlDecode(reader.ReadInnerXml())));
                } while (reader.LocalName == "bool");
                break;
            case "error":
                if (errorItems == null) {
                    errorItems = new List<System.String>();
                }
                do {
                    // error values are kept as decoded text, with no parsing or validation.
                    errorItems.Add(System.Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "error");
                break;
            case "cy":
                if (currencyItems == null) {
                    currencyItems = new List<System.String>();
                }
                do {
                    // cy values are kept as decoded text and not converted to a number, so their
                    // exact written form is what gets written back.
                    currencyItems.Add(System.Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "cy");
                break;
            case "variant":
                if (variantItems == null) {
                    // The choice list wraps choiceItems, so every item added here ends up in choiceItems, which is
                    // the list that WriteVariants and Clone walk.
                    variantItems = new S.ChoiceList<S.officeDocument.Schema2006.docPropsVTypes.VariantValue, VTypeElement>(choiceItems);
                }
                XmlReader variantReader;
                // ReadSubtree limits VariantValue to this one variant element. A new subtree
                // reader starts before its root, so one Read is needed to place it on the variant
                // start tag that the VariantValue constructor expects.
                variantReader = reader.ReadSubtree();
                variantReader.Read();
                S.officeDocument.Schema2006.docPropsVTypes.VariantValue variant;
                variant = new S.officeDocument.Schema2006.docPropsVTypes.VariantValue(variantReader);
                // The add goes through the choice list into choiceItems. Several variant elements,
                // adjacent or not, all collect there in document order.
                variantItems.Add(variant);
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
/// Replaces every list with an empty one and rebuilds the choice list over the fresh choiceItems, so the
/// two never point at different lists.
/// </summary>
protected override void ClearState()
{
    this.int8Items = new List<System.SByte>();
    this.int16Items = new List<System.Int16>();
    this.int32Items = new List<System.Int32>();
    this.intItems = new List<System.Int32>();
    this.uint8Items = new List<System.Byte>();
    this.uint16Items = new List<System.UInt16>();
    this.uint32Items = new List<System.UInt32>();
    this.uintItems = new List<System.UInt32>();
    this.floatItems = new List<System.Double>();
    this.doubleItems = new List<System.Double>();
    this.decimalItems = new List<System.Double>();
    this.stringItems = new List<System.String>();
    this.dateItems = new List<System.DateTime>();
    this.boolItems = new List<S.BooleanConverter>();
    this.errorItems = new List<System.String>();
    this.currencyItems = new List<System.String>();
    this.choiceItems = new List<VTypeElement>();
    this.variantItems = new S.ChoiceList<S.officeDocument.Schema2006.docPropsVTypes.VariantValue, VTypeElement>(this.choiceItems);
// Maps the "ChoiceList0" slot and the VariantValue type to the element name "variant".
// WriteVariants asks GetElementName for exactly this pairing when it names each choice item.
this.RegisterChoice("ChoiceList0",typeof(S.officeDocument.Schema2006.docPropsVTypes.VariantValue),"variant");
}
public override void WriteElement(System.IO.TextWriter writer,System.String name,S.WriteContext context,System.Boolean topLevel)
{
    // Both overloads pass the docPropsVTypes namespace; this one also forwards topLevel to
    // WriteElementCore.
    this.WriteElementCore(writer,name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context, topLevel);
}
public override void WriteElement(System.IO.TextWriter writer,System.String name,S.WriteContext context)
{
    this.WriteElementCore(writer,name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);
}
public override void WriteAttributes(System.IO.TextWriter writer)
{
    // All three attributes are written every time, whatever their Specified flags say. An array
    // parsed without lBounds therefore gets lBounds written with the default lowerBound value.
    writer.Write(" lBounds=\"");
    VTypeElement.WriteValue(writer,lowerBound);
    writer.Write("\"");
    writer.Write(" uBounds=\"");
    VTypeElement.WriteValue(writer,upperBound);
    writer.Write("\"");
    writer.Write(" baseType=\"");
    VTypeElement.WriteValue(writer,baseType);
    writer.Write("\"");
}
public override void WriteChildren(System.IO.TextWriter writer,S.WriteContext context)
{
    // Children come out grouped by type in this order, with variants first, not in the order they
    // were read. For example, input <i4>1</i4><variant>…</variant> is written with the variant
    // before the i4.
    this.WriteVariants(writer,context);
    this.WriteInt8Values(writer,context);
    this.WriteInt16Values(writer,context);
    this.WriteInt32Values(writer,context);
    this.WriteIntValues(writer,context);
    this.WriteUInt8Values(writer,context);
    this.WriteUInt16Values(writer,context);
    this.WriteUInt32Values(writer,context);
    this.WriteUIntValues(writer,context);
    this.WriteFloat32Values(writer,context);
    this.WriteFloat64Values(writer,context);
    this.WriteDecimalValues(writer,context);
    this.WriteStringValues(writer,context);
    this.WriteDateValues(writer,context);
    this.WriteBoolValues(writer,context);
    this.WriteErrorValues(writer,context);
    this.WriteCurrencyValues(writer,context);
}
public void WriteVariants(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (choiceItems != null) {
        foreach(var choice in choiceItems) {
            // A newline is written before every entry, including null entries, which then write
            // nothing else.
            writer.Write("\n");
            if (choice != null) {
                // Each item's element name comes from the "ChoiceList0" registration for its
                // runtime type. A VariantValue is therefore written as "variant" in the
                // docPropsVTypes namespace.
                choice.Write(writer, this.GetElementName("ChoiceList0", choice.GetType()), "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", schema);
            }
        }
    }
}
public void WriteInt8Values(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (int8Items != null) {
        foreach(var value in int8Items) {
            // Every typed Write method follows the same pattern: a null list writes nothing, and
            // each stored value becomes one simple element with the given local name.
            VTypeElement.WriteSimpleElement(writer,schema,"i1","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",value);
        }
    }
}
public void WriteInt16Values(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (int16Items != null) {
        foreach(var value in int16Items) {
            VTypeElement.WriteSimpleElement(writer,schema,"i2","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",value);
        }
    }
}
public void WriteInt32Values(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (int32Items != null) {
        foreach(var value in int32Items) {
            VTypeElement.WriteSimpleElement(writer,schema,"i4","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",value);
        }
    }
}
public void WriteIntValues(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (intItems != null) {
        foreach(var value in intItems) {
            VTypeElement.WriteSimpleElement(writer,schema,"int","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",value);
        }
    }
}
public void WriteUInt8Values(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (uint8Items != null) {
        foreach(var value in uint8Items) {
            VTypeElement.WriteSimpleElement(writer,schema,"ui1","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",value);
        }
    }
}
public void WriteUInt16Values(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (uint16Items != null) {
        foreach(var value in uint16Items) {
            VTypeElement.WriteSimpleElement(writer,schema,"ui2","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",value);
        }
    }
}
public void WriteUInt32Values(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (uint32Items != null) {
        foreach(var value in uint32Items) {
            VTypeElement.WriteSimpleElement(writer,schema,"ui4","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",value);
        }
    }
}
public void WriteUIntValues(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (uintItems != null) {
        foreach(var value in uintItems) {
            VTypeElement.WriteSimpleElement(writer,schema,"uint","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",value);
        }
    }
}
public void WriteFloat32Values(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (floatItems != null) {
        foreach(var value in floatItems) {
            // floatItems already holds Double, so the cast changes nothing, and the r4 value is
            // written at double precision.
            VTypeElement.WriteSimpleElement(writer,schema,"r4","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",(double)value);
        }
    }
}
public void WriteFloat64Values(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (doubleItems != null) {
        foreach(var value in doubleItems) {
            VTypeElement.WriteSimpleElement(writer,schema,"r8","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",(double)value);
        }
    }
}
public void WriteDecimalValues(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (decimalItems != null) {
        foreach(var value in decimalItems) {
            // decimal values are written from their Double form, so any rounding done while
            // parsing shows up in the output.
            VTypeElement.WriteSimpleElement(writer,schema,"decimal","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",(double)value);
        }
    }
}
public void WriteStringValues(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (stringItems != null) {
        foreach(var value in stringItems) {
            VTypeElement.WriteSimpleElement(writer,schema,"bstr","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",value);
        }
    }
}
public void WriteDateValues(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (dateItems != null) {
        foreach(var value in dateItems) {
            VTypeElement.WriteSimpleElement(writer,schema,"date","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",value);
        }
    }
}
public void WriteBoolValues(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (boolItems != null) {
        foreach(var value in boolItems) {
            // Each BooleanConverter is handed to WriteSimpleElement as stored, which decides how
            // it appears as text.
            VTypeElement.WriteSimpleElement(writer,schema,"bool","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",value);
        }
    }
}
public void WriteErrorValues(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (errorItems != null) {
        foreach(var value in errorItems) {
            VTypeElement.WriteSimpleElement(writer,schema,"error","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",value);
        }
    }
}
public void WriteCurrencyValues(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (currencyItems != null) {
        foreach(var value in currencyItems) {
            // cy values are written as the same text that was read, so their form is kept exactly.
            VTypeElement.WriteSimpleElement(writer,schema,"cy","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",value);
        }
    }
}
public S.officeDocument.Schema2006.docPropsVTypes.VariantArray Clone()
{
    // The adds below call Add on result's lists without creating them first. Clone therefore
    // relies on a freshly constructed VariantArray already having non-null lists.
    S.officeDocument.Schema2006.docPropsVTypes.VariantArray result = new S.officeDocument.Schema2006.docPropsVTypes.VariantArray();
    // Each value is copied together with its Specified flag, so the clone writes and reports its
    // bounds and base type the same way as the source.
    result.lowerBound = this.lowerBound;
    result.lowerBoundSpecified = this.lowerBoundSpecified;
    result.upperBound = this.upperBound;
    result.upperBoundSpecified = this.upperBoundSpecified;
    result.baseType = this.baseType;
    result.baseTypeSpecified = this.baseTypeSpecified;
    // Value-typed and string lists are copied item by item into the new instance's own lists.
    // Later changes to one array's lists do not show in the other.
    if (this.int8Items != null) {
        foreach (var value in this.int8Items) {
            result.int8Items.Add(value);
        }
    }
    if (this.dateItems != null) {
        foreach (var value in this.dateItems) {
            result.dateItems.Add(value);
        }
    }
    if (this.errorItems != null) {
        foreach (var value in this.errorItems) {
            result.errorItems.Add(value);
        }
    }
    if (this.uintItems != null) {
        foreach (var value in this.uintItems) {
            result.uintItems.Add(value);
        }
    }
    if (this.currencyItems != null) {
        foreach (var value in this.currencyItems) {
            result.currencyItems.Add(value);
        }
    }
    if (this.boolItems != null) {
        foreach (var value in this.boolItems) {
            result.boolItems.Add(value);
        }
    }
    if (this.uint8Items != null) {
        foreach (var value in this.uint8Items) {
            result.uint8Items.Add(value);
        }
    }
    if (this.int16Items != null) {
        foreach (var value in this.int16Items) {
            result.int16Items.Add(value);
        }
    }
    if (this.uint16Items != null) {
        foreach (var value in this.uint16Items) {
            result.uint16Items.Add(value);
        }
    }
    if (this.intItems != null) {
        foreach (var value in this.intItems) {
            result.intItems.Add(value);
        }
    }
    if (this.uint32Items != null) {
        foreach (var value in this.uint32Items) {
            result.uint32Items.Add(value);
        }
    }
    if (this.int32Items != null) {
        foreach (var value in this.int32Items) {
            result.int32Items.Add(value);
        }
    }
    if (this.choiceItems != null) {
        foreach (var choice in this.choiceItems) {
            // Choice items are copied through CreateCopy rather than shared, so each VariantValue
            // in the clone is its own object. The copies land in result.choiceItems, the list
            // WriteVariants walks.
            result.choiceItems.Add(choice.CreateCopy());
        }
    }
    if (this.floatItems != null) {
        foreach (var value in this.floatItems) {
            result.floatItems.Add(value);
        }
    }
    if (this.doubleItems != null) {
        foreach (var value in this.doubleItems) {
            result.doubleItems.Add(value);
        }
    }
    if (this.stringItems != null) {
        foreach (var value in this.stringItems) {
            result.stringItems.Add(value);
        }
    }
    if (this.decimalItems != null) {
        foreach (var value in this.decimalItems) {
            result.decimalItems.Add(value);
        }
    }
    // tag is assigned directly, so both instances refer to the same tag value.
    result.tag = this.tag;
    return result;
}
public override VTypeElement CreateCopy()
{
    // Lets code that holds only a VTypeElement, such as the choice-item loop in Clone, copy an
    // array without knowing its type; it forwards to Clone.
    return this.Clone();
}
}
}
