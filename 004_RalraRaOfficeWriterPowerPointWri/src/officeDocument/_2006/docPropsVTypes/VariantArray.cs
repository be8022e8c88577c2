/*
 * Reads and writes a docPropsVTypes array element: its bound and base-type attributes plus a run
 * of typed child values, with each kind of value kept in its own list. The XmlReader constructor
 * reads the three attributes first and then walks the children. ProcessElement gets the first look
 * at each child, and each recognized element name goes either to a nested VariantValue or to a
 * parse into the matching typed list. ClearState creates the empty lists and registers the variant
 * choice. WriteChildren emits the lists one after another in a fixed order, so children come out
 * grouped by type rather than in the order they were read. CreateCopy and Clone build a separate
 * object with copied lists and cloned variants.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web;
using System.Xml;


namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.docPropsVTypes
{
    ///<summary>
    ///Represents an element of schema type arrayT
    ///</summary>
    
    internal partial class VariantArray : ValueBase
    {

    	/// <summary>
    	/// Used by CreateCopy, which adds straight into the new object's lists, so those lists must
    	/// already exist and be empty once this constructor and the base construction have run.
    	/// </summary>
    	public VariantArray()
    	{
    	}
    	
    	
        /// <summary>
        /// The reader is expected to sit on the array element itself. Attributes are read before
        /// any child node, because once the reader moves to a child, GetAttribute no longer sees
        /// the array element's attributes.
        /// </summary>
        public VariantArray(XmlReader xmlReader)
            :base(xmlReader)
        {
			// True when Skip has already moved the reader to its next node. The next loop pass
			// must then not call Read, or the node Skip landed on would be passed over unexamined.
			bool skipped;
			
			
			{
			// A missing attribute (null) or an empty one leaves lowerBound untouched and
			// lowerBoundSpecified false. "3" gives lowerBound 3 with the flag set, and text such
			// as "x" throws FormatException from Convert.ToInt32.
			string attributeValue = xmlReader.GetAttribute("lBounds", "");
			if (attributeValue != null)
			{
				if(attributeValue.Length > 0)
					{
						lowerBound = Convert.ToInt32(attributeValue, CultureInfo.InvariantCulture);
						lowerBoundSpecified = true;
					}
				}
			 }
			
			{
			// Same handling as lBounds. The value must fit an Int32, so "4294967296" throws
			// OverflowException instead of wrapping.
			string attributeValue = xmlReader.GetAttribute("uBounds", "");
			if (attributeValue != null)
			{
				if(attributeValue.Length > 0)
					{
						upperBound = Convert.ToInt32(attributeValue, CultureInfo.InvariantCulture);
						upperBoundSpecified = true;
					}
				}
			 }
			
			{
			// Only non-empty text is handed to ArrayBaseTypeConverter.Parse. When the attribute is
			// missing, baseType keeps its prior value and baseTypeSpecified stays false.
			string attributeValue = xmlReader.GetAttribute("baseType", "");
			if (attributeValue != null)
			{
				if(attributeValue.Length > 0)
					{
						baseType = ArrayBaseTypeConverter.Parse(attributeValue);
						baseTypeSpecified = true;
					}
				}
			 }
			// Starting false makes the first pass call Read, which moves the reader off the array
			// element and onto its first child node.
			skipped = false;

            // Runs until the reader reports EOF, so it consumes every node the reader has left
            // after the array element.
            while (!xmlReader.EOF) {
                if (!skipped)
                    xmlReader.Read();
                skipped = false;

                // Text, whitespace, comments and end tags are passed over here; only element nodes
                // are dispatched.
                if (xmlReader.NodeType != XmlNodeType.Element)
                    continue;

                // The base hook sees each element first. A true result means this class does not
                // handle the element, and the whole element, with its content, is skipped.
                skipped = ProcessElement(xmlReader);
                if (skipped)
                {
                    // Skip leaves the reader on the node after the element's end tag. Because
                    // skipped stays true, the next pass inspects that node instead of reading past
                    // it.
                    xmlReader.Skip();
                    continue;
                }

                        // An element name that matches no case falls through without being stored,
                        // and the loop moves on.
                        switch (xmlReader.LocalName)
                        {
                            case "variant":
                                {
                                	// The list is built over choiceItems, so variants added here
                                	// land in the list that WriteVariantItems and CreateCopy read
                                	// from.
                                	if (variantItems == null)
                                		variantItems = new ChoiceList<VariantValue, ValueBase>(choiceItems);
                                	// ReadSubtree hands VariantValue a reader bounded to this one
                                	// variant element. The Read call puts it on the variant
                                	// element itself, the same starting point this constructor
                                	// expects.
                                	XmlReader localReader = xmlReader.ReadSubtree();
                                    localReader.Read();
                                    VariantValue part = new VariantValue(localReader);
                                    variantItems.Add(part);
                                }
                                break;

                            case "i1":
                                {
                                	if (int8Items == null)
                                		int8Items = new List<sbyte>();
                                	// ReadInnerXml consumes the whole element and leaves the
                                	// reader on the following node. While that node is another i1,
                                	// the loop keeps going. For example, "<i1>1</i1><i1>2</i1>"
                                	// adds 1 and then 2 in one pass, and whitespace or a different
                                	// element name ends the loop.
                                	do {
                                    // ReadInnerXml returns the text still escaped, and HtmlDecode
                                    // turns entities such as &amp; back into characters. Values
                                    // outside the sbyte range throw OverflowException: "300" fails
                                    // because i1 holds -128..127.
                                    int8Items.Add(Convert.ToSByte(HttpUtility.HtmlDecode(xmlReader.ReadInnerXml()), CultureInfo.InvariantCulture));
                                	 } while (xmlReader.LocalName == "i1");
                                }
                                break;

                            case "i2":
                                {
                                	if (int16Items == null)
                                		int16Items = new List<short>();
                                	do {
                                    // Same pattern as i1, but bounded to the Int16 range: "40000"
                                    // throws OverflowException.
                                    int16Items.Add(Convert.ToInt16(HttpUtility.HtmlDecode(xmlReader.ReadInnerXml()), CultureInfo.InvariantCulture));
                                	 } while (xmlReader.LocalName == "i2");
                                }
                                break;

                            case "i4":
                                {
                                	if (int32Items == null)
                                		int32Items = new List<int>();
                                	do {
                                    // i4 and int (below) both parse into Int32 values but go to
                                    // separate lists, so each value is written back under the
                                    // element name it was read with.
                                    int32Items.Add(Convert.ToInt32(HttpUtility.HtmlDecode(xmlReader.ReadInnerXml()), CultureInfo.InvariantCulture));
                                	 } while (xmlReader.LocalName == "i4");
                                }
                                break;

                            case "int":
                                {
                                	if (intItems == null)
                                		intItems = new List<int>();
                                	do {
                                    intItems.Add(Convert.ToInt32(HttpUtility.HtmlDecode(xmlReader.ReadInnerXml()), CultureInfo.InvariantCulture));
                                	 } while (xmlReader.LocalName == "int");
                                }
                                break;

                            case "ui1":
                                {
                                	if (uint8Items == null)
                                		uint8Items = new List<byte>();
                                	do {
                                    // Byte accepts 0..255 only, so "-1" or "256" throws
                                    // OverflowException rather than being clamped.
                                    uint8Items.Add(Convert.ToByte(HttpUtility.HtmlDecode(xmlReader.ReadInnerXml()), CultureInfo.InvariantCulture));
                                	 } while (xmlReader.LocalName == "ui1");
                                }
                                break;

                            case "ui2":
                                {
                                	if (uint16Items == null)
                                		uint16Items = new List<ushort>();
                                	do {
                                    uint16Items.Add(Convert.ToUInt16(HttpUtility.HtmlDecode(xmlReader.ReadInnerXml()), CultureInfo.InvariantCulture));
                                	 } while (xmlReader.LocalName == "ui2");
                                }
                                break;

                            case "ui4":
                                {
                                	if (uint32Items == null)
                                		uint32Items = new List<uint>();
                                	do {
                                    // Like i4 and int, ui4 and uint share the UInt32 type but keep
                                    // separate lists so their element names round-trip.
                                    uint32Items.Add(Convert.ToUInt32(HttpUtility.HtmlDecode(xmlReader.ReadInnerXml()), CultureInfo.InvariantCulture));
                                	 } while (xmlReader.LocalName == "ui4");
                                }
                                break;

                            case "uint":
                                {
                                	if (uintItems == null)
                                		uintItems = new List<uint>();
                                	do {
                                    uintItems.Add(Convert.ToUInt32(HttpUtility.HtmlDecode(xmlReader.ReadInnerXml()), CultureInfo.InvariantCulture));
                                	 } while (xmlReader.LocalName == "uint");
                                }
                                break;

                            case "r4":
                                {
                                	if (floatItems == null)
                                		floatItems = new List<double>();
                                	do {
                                    // r4 text is parsed as a double and stored without narrowing
                                    // to float, so it keeps double precision and is written back
                                    // from that double.
                                    floatItems.Add(Convert.ToDouble(HttpUtility.HtmlDecode(xmlReader.ReadInnerXml()), CultureInfo.InvariantCulture));
                                	 } while (xmlReader.LocalName == "r4");
                                }
                                break;

                            case "r8":
                                {
                                	if (doubleItems == null)
                                		doubleItems = new List<double>();
                                	do {
                                    doubleItems.Add(Convert.ToDouble(HttpUtility.HtmlDecode(xmlReader.ReadInnerXml()), CultureInfo.InvariantCulture));
                                	 } while (xmlReader.LocalName == "r8");
                                }
                                break;

                            case "decimal":
                                {
                                	if (decimalItems == null)
                                		decimalItems = new List<double>();
                                	do {
                                    // decimal text is parsed into a double, not System.Decimal.
                                    // Digits beyond double precision are lost:
                                    // "0.1000000000000000000001" is stored as 0.1.
                                    decimalItems.Add(Convert.ToDouble(HttpUtility.HtmlDecode(xmlReader.ReadInnerXml()), CultureInfo.InvariantCulture));
                                	 } while (xmlReader.LocalName == "decimal");
                                }
                                break;

                            case "bstr":
                                {
                                	if (stringItems == null)
                                		stringItems = new List<string>();
                                	do {
                                    // After entity decoding, the text is stored as is, with no
                                    // trimming, so leading and trailing spaces survive.
                                    stringItems.Add(Convert.ToString(HttpUtility.HtmlDecode(xmlReader.ReadInnerXml()), CultureInfo.InvariantCulture));
                                	 } while (xmlReader.LocalName == "bstr");
                                }
                                break;

                            case "date":
                                {
                                	if (dateItems == null)
                                		dateItems = new List<DateTime>();
                                	do {
                                    // Parsed with the invariant culture. Text that
                                    // Convert.ToDateTime cannot read throws FormatException.
                                    dateItems.Add(Convert.ToDateTime(HttpUtility.HtmlDecode(xmlReader.ReadInnerXml()), CultureInfo.InvariantCulture));
                                	 } while (xmlReader.LocalName == "date");
                                }
                                break;

                            case "bool":
                                {
                                	if (boolItems == null)
                                		boolItems = new List<OnOffConverter>();
                                	do {
                                    // The decoded text is passed to OnOffConverter.Parse, and its
                                    // result is stored as the item.
                                    boolItems.Add(OnOffConverter.Parse(HttpUtility.HtmlDecode(xmlReader.ReadInnerXml())));
                                	 } while (xmlReader.LocalName == "bool");
                                }
                                break;

                            case "error":
                                {
                                	if (errorItems == null)
                                		errorItems = new List<string>();
                                	do {
                                    // Error codes are stored as plain strings, with no check of
                                    // their form.
                                    errorItems.Add(Convert.ToString(HttpUtility.HtmlDecode(xmlReader.ReadInnerXml()), CultureInfo.InvariantCulture));
                                	 } while (xmlReader.LocalName == "error");
                                }
                                break;

                            case "cy":
                                {
                                	if (currencyItems == null)
                                		currencyItems = new List<string>();
                                	do {
                                    // Currency values are stored as text, not parsed as numbers,
                                    // so they are written back exactly as decoded.
                                    currencyItems.Add(Convert.ToString(HttpUtility.HtmlDecode(xmlReader.ReadInnerXml()), CultureInfo.InvariantCulture));
                                	 } while (xmlReader.LocalName == "cy");
                                }
                                break;
                        }
			}
		}

        /// <summary>
        /// Empty override: the base reset hook does nothing extra for this type.
        /// </summary>
        protected override void ResetState()
        {
        }
        
        /// <summary>
        /// Empty override: all list setup for this type is done in ClearState.
        /// </summary>
        protected override void InitializeState()
        {
        }

        /// <summary>
        /// Initialize all field list children.
        /// </summary>
        protected override void ClearState()
        {
        	// Each list is replaced by a new empty one rather than cleared, so a list reference
        	// obtained earlier keeps its old items and is no longer part of this object.
        	int8Items = new List<sbyte>();
		int16Items = new List<short>();
		int32Items = new List<int>();
		intItems = new List<int>();
		uint8Items = new List<byte>();
		uint16Items = new List<ushort>();
		uint32Items = new List<uint>();
		uintItems = new List<uint>();
		floatItems = new List<double>();
		doubleItems = new List<double>();
		decimalItems = new List<double>();
		stringItems = new List<string>();
		dateItems = new List<DateTime>();
		boolItems = new List<OnOffConverter>();
		errorItems = new List<string>();
		currencyItems = new List<string>();
		// choiceItems must be created before variantItems, which is built over it. Swapping the
		// two lines would build variantItems over a null or stale list.
		choiceItems = new List<ValueBase>();
		variantItems = new ChoiceList<VariantValue, ValueBase>(choiceItems);
		// Links the "ChoiceList0" key to VariantValue and the element name "variant".
		// WriteVariantItems relies on this registration when it calls GetElementName.
		RegisterChoice("ChoiceList0", typeof(VariantValue), "variant");
        }

        /// <summary>
        /// Writes the xml element's declaration.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        /// <param name="elementName">The name of the xml element.</param>
        /// <param name="context">The conformance.</param>
        public override void WriteElement(TextWriter outputWriter, string elementName, WriteContext context)
        {
        	// Fixes the namespace to docPropsVTypes; the element name and context are passed
        	// through unchanged.
        	WriteElementCore(outputWriter, elementName, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);
        }
        /// <summary>
        /// Writes the xml element's declaration.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        /// <param name="elementName">The name of the xml element.</param>
        /// <param name="context">The conformance.</param>
        /// <param name="declareNamespaces">Whether or not the element should be validated.</param>
        public override void WriteElement(TextWriter outputWriter, string elementName, WriteContext context, bool declareNamespaces)
        {
        	// Same as the overload above, with declareNamespaces forwarded as given.
        	WriteElementCore(outputWriter, elementName, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context, declareNamespaces);
        }
        /// <summary>
        /// Writes the xml attributes.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        public override void WriteAttributes(TextWriter outputWriter)
        {
        	// The Specified flags are not checked here, so all three attributes are written on
        	// every call, each holding whatever value its field has.
        	outputWriter.Write(" lBounds=\"");
			WriteValue(outputWriter, lowerBound );
			outputWriter.Write("\"");
			outputWriter.Write(" uBounds=\"");
			WriteValue(outputWriter, upperBound );
			outputWriter.Write("\"");
			outputWriter.Write(" baseType=\"");
			// How baseType is turned into text depends on the WriteValue overload chosen for its
			// type.
			WriteValue(outputWriter, baseType );
			outputWriter.Write("\"");
        }
        /// <summary>
        /// Writes the xml element's children.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        /// <param name="context">The conformance.</param>
        public override void WriteChildren(TextWriter outputWriter, WriteContext context)
        {
        	// The fixed order groups children by type. An input with a bstr before an i4 is
        	// written with the i4 first, because WriteInt32Items runs before WriteStringItems.
        	WriteVariantItems(outputWriter, context);
			WriteInt8Items(outputWriter, context);
			WriteInt16Items(outputWriter, context);
			WriteInt32Items(outputWriter, context);
			WriteIntItems(outputWriter, context);
			WriteUInt8Items(outputWriter, context);
			WriteUInt16Items(outputWriter, context);
			WriteUInt32Items(outputWriter, context);
			WriteUIntItems(outputWriter, context);
			WriteFloatItems(outputWriter, context);
			WriteDoubleItems(outputWriter, context);
			WriteDecimalItems(outputWriter, context);
			WriteStringItems(outputWriter, context);
			WriteDateItems(outputWriter, context);
			WriteBoolItems(outputWriter, context);
			WriteErrorItems(outputWriter, context);
			WriteCurrencyItems(outputWriter, context);
        }
        /// <summary>
        /// Writes the child xml element.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        public void WriteVariantItems(TextWriter outputWriter, WriteContext conformance)
        {
        	// Only choiceItems is checked for null. The typed writers below iterate their lists
        	// directly and need them to be non-null.
        	if (choiceItems == null)
        		return;
        	foreach(ValueBase item in choiceItems) {
				// A newline is written before every entry, including a null one, for which only
				// the newline is written.
				outputWriter.Write("\n");
                if (item != null)
					item.Write(outputWriter, this.GetElementName("ChoiceList0", item.GetType()), "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", conformance);
			}
		}
        /// <summary>
        /// Writes the child xml element's.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        public void WriteInt8Items(TextWriter outputWriter, WriteContext conformance)
        {
        	// Writes one i1 element per value, in list order. An empty list writes nothing.
        	foreach(sbyte item in int8Items) {
				WriteSimpleElement(outputWriter, conformance, "i1", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", item);
			}
		}
        /// <summary>
        /// Writes the child xml element's.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        public void WriteInt16Items(TextWriter outputWriter, WriteContext conformance)
        {
        	foreach(short item in int16Items) {
				WriteSimpleElement(outputWriter, conformance, "i2", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", item);
			}
		}
        /// <summary>
        /// Writes the child xml element's.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        public void WriteInt32Items(TextWriter outputWriter, WriteContext conformance)
        {
        	foreach(int item in int32Items) {
				WriteSimpleElement(outputWriter, conformance, "i4", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", item);
			}
		}
        /// <summary>
        /// Writes the child xml element's.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        public void WriteIntItems(TextWriter outputWriter, WriteContext conformance)
        {
        	foreach(int item in intItems) {
				WriteSimpleElement(outputWriter, conformance, "int", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", item);
			}
		}
        /// <summary>
        /// Writes the child xml element's.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        public void WriteUInt8Items(TextWriter outputWriter, WriteContext conformance)
        {
        	foreach(byte item in uint8Items) {
				WriteSimpleElement(outputWriter, conformance, "ui1", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", item);
			}
		}
        /// <summary>
        /// Writes the child xml element's.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        public void WriteUInt16Items(TextWriter outputWriter, WriteContext conformance)
        {
        	foreach(ushort item in uint16Items) {
				WriteSimpleElement(outputWriter, conformance, "ui2", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", item);
			}
		}
        /// <summary>
        /// Writes the child xml element's.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        public void WriteUInt32Items(TextWriter outputWriter, WriteContext conformance)
        {
        	foreach(uint item in uint32Items) {
				WriteSimpleElement(outputWriter, conformance, "ui4", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", item);
			}
		}
        /// <summary>
        /// Writes the child xml element's.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        public void WriteUIntItems(TextWriter outputWriter, WriteContext conformance)
        {
        	foreach(uint item in uintItems) {
				WriteSimpleElement(outputWriter, conformance, "uint", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", item);
			}
		}
        /// <summary>
        /// Writes the child xml element's.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        public void WriteFloatItems(TextWriter outputWriter, WriteContext conformance)
        {
        	// r4 values are written from the stored doubles, so no float rounding happens on
        	// output either.
        	foreach(double item in floatItems) {
				WriteSimpleElement(outputWriter, conformance, "r4", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", item);
			}
		}
        /// <summary>
        /// Writes the child xml element's.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        public void WriteDoubleItems(TextWriter outputWriter, WriteContext conformance)
        {
        	foreach(double item in doubleItems) {
				WriteSimpleElement(outputWriter, conformance, "r8", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", item);
			}
		}
        /// <summary>
        /// Writes the child xml element's.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        public void WriteDecimalItems(TextWriter outputWriter, WriteContext conformance)
        {
        	foreach(double item in decimalItems) {
				WriteSimpleElement(outputWriter, conformance, "decimal", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", (double)item);
			}
		}
        /// <summary>
        /// Writes the child xml element's.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        public void WriteStringItems(TextWriter outputWriter, WriteContext conformance)
        {
        	// Each string is written as one bstr element, in list order.
        	foreach(string item in stringItems) {
				WriteSimpleElement(outputWriter, conformance, "bstr", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", item);
			}
		}
        /// <summary>
        /// Writes the child xml element's.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        public void WriteDateItems(TextWriter outputWriter, WriteContext conformance)
        {
        	foreach(DateTime item in dateItems) {
				WriteSimpleElement(outputWriter, conformance, "date", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", item);
			}
		}
        /// <summary>
        /// Writes the child xml element's.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        public void WriteBoolItems(TextWriter outputWriter, WriteContext conformance)
        {
        	foreach(OnOffConverter item in boolItems) {
				WriteSimpleElement(outputWriter, conformance, "bool", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", item);
			}
		}
        /// <summary>
        /// Writes the child xml element's.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        public void WriteErrorItems(TextWriter outputWriter, WriteContext conformance)
        {
        	foreach(string item in errorItems) {
				WriteSimpleElement(outputWriter, conformance, "error", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", item);
			}
		}
        /// <summary>
        /// Writes the child xml element's.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        public void WriteCurrencyItems(TextWriter outputWriter, WriteContext conformance)
        {
        	foreach(string item in currencyItems) {
				WriteSimpleElement(outputWriter, conformance, "cy", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", item);
			}
		}
		
		
		/// <summary>
		/// Copies the content and attributes from this object into a new one.
		/// </summary>
		/// <returns>The copy.</returns>
		public VariantArray CreateCopy()
		{
			// The copy's lists come from the parameterless constructor; the loops below append
			// into them.
			VariantArray copy = new VariantArray();
			
			// Bounds, base type and their Specified flags are copied as they are, so the copy
			// writes the same attributes as the source.
			copy.lowerBound = lowerBound;
			copy.lowerBoundSpecified = lowerBoundSpecified;
			copy.upperBound = upperBound;
			copy.upperBoundSpecified = upperBoundSpecified;
			copy.baseType = baseType;
			copy.baseTypeSpecified = baseTypeSpecified;

			// Values are added to the copy's own lists, so later adds or removes on either object
			// do not affect the other.
			foreach (sbyte item in int8Items)
				copy.int8Items.Add(item);
			foreach (short item in int16Items)
				copy.int16Items.Add(item);
			foreach (int item in int32Items)
				copy.int32Items.Add(item);
			foreach (int item in intItems)
				copy.intItems.Add(item);
			foreach (byte item in uint8Items)
				copy.uint8Items.Add(item);
			foreach (ushort item in uint16Items)
				copy.uint16Items.Add(item);
			foreach (uint item in uint32Items)
				copy.uint32Items.Add(item);
			foreach (uint item in uintItems)
				copy.uintItems.Add(item);
			foreach (double item in floatItems)
				copy.floatItems.Add(item);
			foreach (double item in doubleItems)
				copy.doubleItems.Add(item);
			foreach (double item in decimalItems)
				copy.decimalItems.Add(item);
			foreach (string item in stringItems)
				copy.stringItems.Add(item);
			foreach (DateTime item in dateItems)
				copy.dateItems.Add(item);
			foreach (OnOffConverter item in boolItems)
				copy.boolItems.Add(item);
			foreach (string item in errorItems)
				copy.errorItems.Add(item);
			foreach (string item in currencyItems)
				copy.currencyItems.Add(item);
			// Each variant is cloned and added straight to choiceItems, the list the copy's
			// variantItems is built over, so the copy shares no VariantValue objects with the
			// source.
			foreach (ValueBase item in choiceItems)
				copy.choiceItems.Add(item.Clone());

			// The tag value is carried over unchanged.
			copy.tag = tag;

			return copy;
		}

		/// <summary>
		/// Callers holding a ValueBase get a full VariantArray copy. Because CreateCopy calls Clone
		/// on each variant, cloning recurses through nested values.
		/// </summary>
		public override ValueBase Clone()
		{
			return CreateCopy();
		}
    }
}
