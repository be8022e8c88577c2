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
/// Parses the element the reader is on. Its attributes are read first, then the loop walks every
/// following node until the reader hits end of input.
/// </summary>
public VariantArray(System.Xml.XmlReader reader) : base(reader)
{
    String val;
    // A missing or empty attribute leaves both the value and its presence flag at their defaults.
    // The flag is set only when a non-empty value was parsed.
    val = reader.GetAttribute("lBounds", "");
    if( val != null )
    {
        if (val.Length > 0)
        {
            // Parsed with the invariant culture, so the result does not depend on the server's
            // number format.
            ewv = System.Convert.ToInt32(val, System.Globalization.CultureInfo.InvariantCulture);
            eww = true;
        }
    }
    val = reader.GetAttribute("uBounds", "");
    if( val != null )
    {
        if (val.Length > 0)
        {
            ewx = System.Convert.ToInt32(val, System.Globalization.CultureInfo.InvariantCulture);
            ewy = true;
        }
    }
    val = reader.GetAttribute("baseType", "");
    if( val != null )
    {
        if (val.Length > 0)
        {
            // The text of the base type is mapped through the library's own converter. Only a
            // non-empty value reaches it.
            ewz = RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VariantBaseTypeParser.Parse(val);
            exa = true;
        }
    }
    // Skip() already moves the reader to the next node, so this flag suppresses the Read() at the
    // top of the next pass. Without it, the node right after a skipped element would be stepped
    // over unread.
    bool skipped = false;
    while (!reader.EOF) {
        if (!skipped) {
            reader.Read();
        }
        skipped = false;
        if (reader.NodeType != XmlNodeType.Element) {
            continue;
        }
        // Elements that the base type handles or rejects come back as true here and are skipped
        // whole, so their content is never treated as array items.
        skipped = this.ProcessElement(reader);
        if (skipped) {
            reader.Skip();
            continue;
        }
        switch (reader.LocalName) {
            case "i1":
                if (exd == null) {
                    exd = new List<System.SByte>();
                }
                // ReadInnerXml moves the reader past the element it read. Repeating while the name
                // still matches collects a run of same-named siblings, such as several i1
                // elements, into one list in document order.
                do {
                    // Entities are decoded before conversion, and the invariant culture keeps
                    // parsing independent of the server locale. Text out of range for the target
                    // type, such as 200 for an i1, makes Convert throw and aborts the parse.
                    exd.Add(System.Convert.ToSByte(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "i1");
                break;
            case "i2":
                if (exe == null) {
                    exe = new List<System.Int16>();
                }
                do {
                    exe.Add(System.Convert.ToInt16(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "i2");
                break;
            case "i4":
                if (exf == null) {
                    exf = new List<System.Int32>();
                }
                do {
                    exf.Add(System.Convert.ToInt32(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "i4");
                break;
            case "int":
                if (exg == null) {
                    exg = new List<System.Int32>();
                }
                do {
                    exg.Add(System.Convert.ToInt32(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "int");
                break;
            case "ui1":
                if (exh == null) {
                    exh = new List<System.Byte>();
                }
                do {
                    exh.Add(System.Convert.ToByte(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "ui1");
                break;
            case "ui2":
                if (exi == null) {
                    exi = new List<System.UInt16>();
                }
                do {
                    exi.Add(System.Convert.ToUInt16(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "ui2");
                break;
            case "ui4":
                if (exj == null) {
                    exj = new List<System.UInt32>();
                }
                do {
                    exj.Add(System.Convert.ToUInt32(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "ui4");
                break;
            case "uint":
                if (exk == null) {
                    exk = new List<System.UInt32>();
                }
                do {
                    exk.Add(System.Convert.ToUInt32(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "uint");
                break;
            // r4 values are kept as double, the same as r8 and decimal. The element name, not the
            // stored type, tells them apart when the array is written back.
            case "r4":
                if (exl == null) {
                    exl = new List<System.Double>();
                }
                do {
                    // Parsed with the invariant culture, so "1.5" reads the same on every server.
                    exl.Add(System.Convert.ToDouble(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "r4");
                break;
            case "r8":
                if (exm == null) {
                    exm = new List<System.Double>();
                }
                do {
                    exm.Add(System.Convert.ToDouble(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "r8");
                break;
            case "decimal":
                if (exn == null) {
                    exn = new List<System.Double>();
                }
                do {
                    exn.Add(System.Convert.ToDouble(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "decimal");
                break;
            case "bstr":
                if (exo == null) {
                    exo = new List<System.String>();
                }
                do {
                    exo.Add(System.Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "bstr");
                break;
            case "date":
                if (exp == null) {
                    exp = new List<System.DateTime>();
                }
                do {
                    // Dates are parsed with the invariant culture as well, so the stored text must
                    // follow that format, not the server's.
                    exp.Add(System.Convert.ToDateTime(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "date");
                break;
            case "bool":
                if (exq == null) {
                    exq = new List<S.BooleanConverter>();
                }
                do {
                    // Flag text is converted by the library's BooleanConverter, not by Convert.
                    exq.Add(S.BooleanConverter.Parse(HttpUtility.HtmlDecode(reader.ReadInnerXml())));
                } while (reader.LocalName == "bool");
                break;
            case "error":
                if (exr == null) {
                    exr = new List<System.String>();
                }
                do {
                    exr.Add(System.Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "error");
                break;
            case "cy":
                if (exs == null) {
                    exs = new List<System.String>();
                }
                do {
                    exs.Add(System.Convert.ToString(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture));
                } while (reader.LocalName == "cy");
                break;
            case "variant":
                if (exc == null) {
                    // The choice list wraps exb, so every item added here ends up in exb, which is
                    // the list that WriteVariants and Clone walk.
                    exc = new S.ChoiceList<S.officeDocument.Schema2006.docPropsVTypes.VariantValue, VTypeElement>(exb);
                }
                XmlReader subReader9;
                // The subtree reader confines the nested value's parser to this one variant
                // element, so it cannot read into siblings. Read() positions it on the element
                // start that the VariantValue constructor expects.
                subReader9 = reader.ReadSubtree();
                subReader9.Read();
                S.officeDocument.Schema2006.docPropsVTypes.VariantValue item9;
                item9 = new S.officeDocument.Schema2006.docPropsVTypes.VariantValue(subReader9);
                exc.Add(item9);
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
/// Replaces every list with an empty one and rebuilds the choice list over the fresh exb, so the
/// two never point at different lists.
/// </summary>
protected override void ClearState()
{
    this.exd = new List<System.SByte>();
    this.exe = new List<System.Int16>();
    this.exf = new List<System.Int32>();
    this.exg = new List<System.Int32>();
    this.exh = new List<System.Byte>();
    this.exi = new List<System.UInt16>();
    this.exj = new List<System.UInt32>();
    this.exk = new List<System.UInt32>();
    this.exl = new List<System.Double>();
    this.exm = new List<System.Double>();
    this.exn = new List<System.Double>();
    this.exo = new List<System.String>();
    this.exp = new List<System.DateTime>();
    this.exq = new List<S.BooleanConverter>();
    this.exr = new List<System.String>();
    this.exs = new List<System.String>();
    this.exb = new List<VTypeElement>();
    this.exc = new S.ChoiceList<S.officeDocument.Schema2006.docPropsVTypes.VariantValue, VTypeElement>(this.exb);
// Registers the name "variant" for VariantValue under the key ChoiceList0. WriteVariants looks up
// the element name through this same key when it writes.
this.RegisterChoice("ChoiceList0",typeof(S.officeDocument.Schema2006.docPropsVTypes.VariantValue),"variant");
}
public override void WriteElement(System.IO.TextWriter writer,System.String name,S.WriteContext schema,System.Boolean topLevel)
{
    // Writes this array as a child element in the docPropsVTypes namespace.
    this.WriteElementCore(writer,name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", schema, topLevel);
}
public override void WriteElement(System.IO.TextWriter writer,System.String name,S.WriteContext schema)
{
    // Writes this array as the root of a document in the same namespace.
    this.WriteElementCore(writer,name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", schema);
}
/// <summary>
/// All three attributes are always written, whether or not they were present when read. The
/// presence flags are not consulted here.
/// </summary>
public override void WriteAttributes(System.IO.TextWriter writer)
{
    writer.Write(" lBounds=\"");
    VTypeElement.WriteValue(writer,ewv);
    writer.Write("\"");
    writer.Write(" uBounds=\"");
    VTypeElement.WriteValue(writer,ewx);
    writer.Write("\"");
    writer.Write(" baseType=\"");
    VTypeElement.WriteValue(writer,ewz);
    writer.Write("\"");
}
/// <summary>
/// Nested variants come first, followed by each typed list in a fixed order. Within each list,
/// items keep their stored order.
/// </summary>
public override void WriteChildren(System.IO.TextWriter writer,S.WriteContext schema)
{
    this.WriteVariants(writer,schema);
    this.WriteInt8Values(writer,schema);
    this.WriteInt16Values(writer,schema);
    this.WriteInt32Values(writer,schema);
    this.WriteIntValues(writer,schema);
    this.WriteUInt8Values(writer,schema);
    this.WriteUInt16Values(writer,schema);
    this.WriteUInt32Values(writer,schema);
    this.WriteUIntValues(writer,schema);
    this.WriteFloat32Values(writer,schema);
    this.WriteFloat64Values(writer,schema);
    this.WriteDecimalValues(writer,schema);
    this.WriteStringValues(writer,schema);
    this.WriteDateValues(writer,schema);
    this.WriteBoolValues(writer,schema);
    this.WriteErrorValues(writer,schema);
    this.WriteCurrencyValues(writer,schema);
}
/// <summary>
/// A newline is written for every entry, including null ones. Only non-null entries produce an
/// element.
/// </summary>
public void WriteVariants(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (exb != null) {
        foreach(var item9 in exb) {
            writer.Write("\n");
            if (item9 != null) {
                // The element name comes from the ChoiceList0 registration for the item's runtime
                // type.
                item9.Write(writer, this.GetElementName("ChoiceList0", item9.GetType()), "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", schema);
            }
        }
    }
}
public void WriteInt8Values(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (exd != null) {
        foreach(var item10 in exd) {
            VTypeElement.WriteSimpleElement(writer,schema,"i1","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",item10);
        }
    }
}
public void WriteInt16Values(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (exe != null) {
        foreach(var item11 in exe) {
            VTypeElement.WriteSimpleElement(writer,schema,"i2","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",item11);
        }
    }
}
public void WriteInt32Values(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (exf != null) {
        foreach(var item12 in exf) {
            VTypeElement.WriteSimpleElement(writer,schema,"i4","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",item12);
        }
    }
}
public void WriteIntValues(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (exg != null) {
        foreach(var item13 in exg) {
            VTypeElement.WriteSimpleElement(writer,schema,"int","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",item13);
        }
    }
}
public void WriteUInt8Values(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (exh != null) {
        foreach(var item14 in exh) {
            VTypeElement.WriteSimpleElement(writer,schema,"ui1","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",item14);
        }
    }
}
public void WriteUInt16Values(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (exi != null) {
        foreach(var item15 in exi) {
            VTypeElement.WriteSimpleElement(writer,schema,"ui2","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",item15);
        }
    }
}
public void WriteUInt32Values(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (exj != null) {
        foreach(var item16 in exj) {
            VTypeElement.WriteSimpleElement(writer,schema,"ui4","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",item16);
        }
    }
}
public void WriteUIntValues(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (exk != null) {
        foreach(var item17 in exk) {
            VTypeElement.WriteSimpleElement(writer,schema,"uint","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",item17);
        }
    }
}
public void WriteFloat32Values(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (exl != null) {
        foreach(var item18 in exl) {
            // The cast is a no-op because the list already holds doubles. The element name r4 is
            // what marks these as single-precision values.
            VTypeElement.WriteSimpleElement(writer,schema,"r4","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",(double)item18);
        }
    }
}
public void WriteFloat64Values(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (exm != null) {
        foreach(var item19 in exm) {
            VTypeElement.WriteSimpleElement(writer,schema,"r8","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",(double)item19);
        }
    }
}
public void WriteDecimalValues(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (exn != null) {
        foreach(var item20 in exn) {
            VTypeElement.WriteSimpleElement(writer,schema,"decimal","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",(double)item20);
        }
    }
}
public void WriteStringValues(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (exo != null) {
        foreach(var item21 in exo) {
            VTypeElement.WriteSimpleElement(writer,schema,"bstr","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",item21);
        }
    }
}
public void WriteDateValues(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (exp != null) {
        foreach(var item22 in exp) {
            VTypeElement.WriteSimpleElement(writer,schema,"date","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",item22);
        }
    }
}
public void WriteBoolValues(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (exq != null) {
        foreach(var item23 in exq) {
            VTypeElement.WriteSimpleElement(writer,schema,"bool","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",item23);
        }
    }
}
public void WriteErrorValues(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (exr != null) {
        foreach(var item24 in exr) {
            VTypeElement.WriteSimpleElement(writer,schema,"error","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",item24);
        }
    }
}
public void WriteCurrencyValues(System.IO.TextWriter writer,S.WriteContext schema)
{
    if (exs != null) {
        foreach(var item25 in exs) {
            VTypeElement.WriteSimpleElement(writer,schema,"cy","http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes",item25);
        }
    }
}
/// <summary>
/// Copies bounds, base type and their presence flags as values. Each list is copied item by item
/// into the new instance's lists. Source lists that are null are left alone, and nothing is added
/// for them.
/// </summary>
public S.officeDocument.Schema2006.docPropsVTypes.VariantArray Clone()
{
    S.officeDocument.Schema2006.docPropsVTypes.VariantArray result = new S.officeDocument.Schema2006.docPropsVTypes.VariantArray();
    result.ewv = this.ewv;
    result.eww = this.eww;
    result.ewx = this.ewx;
    result.ewy = this.ewy;
    result.ewz = this.ewz;
    result.exa = this.exa;
    if (this.exd != null) {
        foreach (var item9 in this.exd) {
            result.exd.Add(item9);
        }
    }
    if (this.exp != null) {
        foreach (var item10 in this.exp) {
            result.exp.Add(item10);
        }
    }
    if (this.exr != null) {
        foreach (var item11 in this.exr) {
            result.exr.Add(item11);
        }
    }
    if (this.exk != null) {
        foreach (var item12 in this.exk) {
            result.exk.Add(item12);
        }
    }
    if (this.exs != null) {
        foreach (var item13 in this.exs) {
            result.exs.Add(item13);
        }
    }
    if (this.exq != null) {
        foreach (var item14 in this.exq) {
            result.exq.Add(item14);
        }
    }
    if (this.exh != null) {
        foreach (var item15 in this.exh) {
            result.exh.Add(item15);
        }
    }
    if (this.exe != null) {
        foreach (var item16 in this.exe) {
            result.exe.Add(item16);
        }
    }
    if (this.exi != null) {
        foreach (var item17 in this.exi) {
            result.exi.Add(item17);
        }
    }
    if (this.exg != null) {
        foreach (var item18 in this.exg) {
            result.exg.Add(item18);
        }
    }
    if (this.exj != null) {
        foreach (var item19 in this.exj) {
            result.exj.Add(item19);
        }
    }
    if (this.exf != null) {
        foreach (var item20 in this.exf) {
            result.exf.Add(item20);
        }
    }
    if (this.exb != null) {
        foreach (var item21 in this.exb) {
            // Nested values are copied through their own copy method, so the clone does not share
            // them with the source. Every other list holds values or strings and copies them as
            // they are.
            result.exb.Add(item21.CreateCopy());
        }
    }
    if (this.exl != null) {
        foreach (var item22 in this.exl) {
            result.exl.Add(item22);
        }
    }
    if (this.exm != null) {
        foreach (var item23 in this.exm) {
            result.exm.Add(item23);
        }
    }
    if (this.exo != null) {
        foreach (var item25 in this.exo) {
            result.exo.Add(item25);
        }
    }
    if (this.exn != null) {
        foreach (var item26 in this.exn) {
            result.exn.Add(item26);
        }
    }
    // This assigns the field directly, with no per-item copy.
    result.ext = this.ext;
    return result;
}
/// <summary>
/// Lets base-typed callers copy the array through Clone.
/// </summary>
public override VTypeElement CreateCopy()
{
    return this.Clone();
}
}
}
