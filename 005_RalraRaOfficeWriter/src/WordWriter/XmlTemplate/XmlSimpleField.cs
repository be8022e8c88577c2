using System;
using System.Xml;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers;
using Formulas = RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    /// <summary>
    /// A simple (fldSimple) field in a template.
    /// </summary>
#if SERIALIZABLE
    [Serializable]
#endif
    internal sealed class XmlSimpleField : XmlBlock, IField, ParagraphElementProperty.IParagraphConsumptionController
    {
        // Either a MergeField, Formula, If or Next processor.
        private XmlFieldProcessor fieldProcessor;

        /// <summary>
        /// XmlElement for runProperties(i.e. rStyle) of the run
        /// </summary>
        // These are from the original document.
        private XmlWholeElement runProperties;
        private readonly int startDepth;
        private readonly FieldType type;
        private readonly FieldNameParser fieldNameParser;
        private IWritingBinding binding;
        private bool skip;
        private readonly XmlFieldInstructions instructions;
        private readonly XmlWritable paragraphStart;
        private bool consumeContainingParagraph;

        /// <summary>Base constructor</summary>
        /// <param name="reader">XmlReader to gain information from and to use to create the parse</param>
        /// <param name="documentPartProperties">Properties of the set of XML all belonging to one document part</param>
        public XmlSimpleField(XmlPreProcessingReader reader,
                              DocumentPartProperties documentPartProperties)
            : base(documentPartProperties)
        {
            if(IsStart(reader))
            {
                if(reader.Properties.InParagraph)
                {
                    paragraphStart = reader.Properties.Paragraph.StartXml;
                }

                startDepth = reader.Depth;
                // see if the field already exists
                string instr = reader["w:instr"];
                if(instr != null)
                {
                    string sInstr = reader["w:instr"];
                    instructions = new XmlFieldInstructions(FieldType.MergeField, documentPartProperties.PropertyBag.CultureInfo);
                    instructions.AppendString(sInstr);
                    instructions.EndInstructions();

                    type = XmlFieldInstructions.GetFieldType(instructions.GetText(0).VisibleText);

                    if(type == FieldType.Unknown || (type == FieldType.Next && !documentPartProperties.PropertyBag.EnableNextFields) || (type == FieldType.If && !documentPartProperties.PropertyBag.UpdateIfFields))
                    {
                        type = FieldType.Ignore;
                        return;
                    }
                    if(type == FieldType.Ignore)
                    {
                        return;
                    }

                    bool paraConsumer = false;
                    if(type == FieldType.MergeField)
                    {
                        IReadOnlyInstructionText fieldName = instructions.GetText(1);
                        if(fieldName == null)
                        {
                            throw new DocxException("Mergefield does not have a name");
                        }
                        else if(fieldName.IsSwitch)
                        {
                            throw new DocxException("Mergefield does not have a name");
                        }
                        name = fieldName.VisibleText;
                        if(string.IsNullOrEmpty(name))
                        {
                            throw new DocxException("Mergefield does not have a name");
                        }

                        // a regular mergefield or a formula field
                        if(name[0] == '=')
                        {
                            type = FieldType.FormulaField;
                            fieldNameParser = new FormulaFieldNameParser(name, documentPartProperties.PropertyBag.DataSourceSeparator);
                        }
                        else
                        {
                            MergeFieldNameParser parser = new MergeFieldNameParser(name, documentPartProperties.PropertyBag.DataSourceSeparator, documentPartProperties.GroupAliases);
                            fieldNameParser = parser;
                            if(parser.IsExternalDoc)
                            {
                                XmlMergeFieldProcessor.ValidateExternalDocFieldLocation(reader.OpenTags, Name);

                                if(!documentPartProperties.PropertyBag.PreserveFields)
                                {
                                    // We need to consume the paragraph mark for an external doc field when there is no other
                                    // content in the paragraph, or we could get two paragraph marks in a row (one from inserting the
                                    // external document and one from the field). This might not look right.
                                    paraConsumer = !reader.Properties.Paragraph.HasContent;
                                }
                            }
                        }
                    }

                    if(!reader.IsEmptyElement) // pre-process the rest of the instruction
                    {
                        PreProcess(reader);
                    }

                    if(paraConsumer)
                    {
                        reader.ParagraphEnded += ParagraphEnded;
                        reader.ContentRead += ContentRead;
                    }
                }
            }
            else
            {
                throw new ArgumentException("Tried to create a field from an incorrect node");
            }
        }

        /// <summary>
        /// Whether or not the field will be ignored when processing the args.
        /// </summary>
        public override bool Ignore
        {
            get { return (base.Ignore || type == FieldType.Ignore); }
        }

        /// <summary>
        /// Simple field starts with fldSimple and it tokenizes itself
        /// </summary>
        public override bool EndsInstructionTokens
        {
            get { return true; }
        }

        /// <summary>
        /// Returns the FieldType of the field based upon W:instr, if it is a simple field
        /// </summary>
        public FieldType FieldType
        {
            get { return type; }
        }

        /// <summary>
        /// Whether or not the field is a merge field
        /// </summary>
        public override bool IsMergeField
        {
            get { return (FieldType == FieldType.MergeField); }
        }

        /// <summary>
        /// Property getter to retrieve the comparable text of the field.
        /// The comparable text is the text of the field that will compare against the binding text
        /// </summary>
        public override IComparableText ComparableText
        {
            get { return fieldProcessor; }
        }

        /// <summary>
        /// Whether the fieldProcessor turned into a block element when writing its content.
        /// Used to know if it replaced a paragraph element.
        /// </summary>
        public bool ReplacedWithBlockElement
        {
            get { return fieldProcessor.ReplacedWithBlockElement; }
        }

        void ParagraphElementProperty.IParagraphConsumptionController.ResetReplacedWithBlockElement()
        {
            fieldProcessor.ResetReplacedWithBlockElement();
        }

        /// <summary>
        /// If this field turned into a block element when writing its content, this method writes
        /// an empty paragraph to finish out the element that the field took the place of.
        /// </summary>
        public void WriteEmptyParagraph(XmlWriter writer)
        {
            fieldProcessor.WriteEmptyParagraph(writer);
        }

        private void ContentRead(XmlPreProcessingReader reader)
        {
            reader.ContentRead -= ContentRead;
            reader.ParagraphEnded -= ParagraphEnded;
        }

        private void ParagraphEnded(XmlPreProcessingReader reader)
        {
            reader.ParagraphEnded -= ParagraphEnded;
            reader.ContentRead -= ContentRead;
            consumeContainingParagraph = true;
            reader.Properties.Paragraph.Consume(this);
        }

        /// <summary>
        /// Tells the field to not generate any output, but just serialize back to the writer
        /// </summary>
        public void Skip()
        {
            skip = true;

            // Special handling of NextBlockAdvancer
            NextBlockAdvancer nextBlockAdvancer = binding as NextBlockAdvancer;
            if(nextBlockAdvancer != null)
            {
                nextBlockAdvancer.Skip();
            }
        }

        /// <summary>
        /// implement inherited read behavior
        /// </summary>
        /// <param name="reader">XmlReader to read the field from</param>
        /// <param name="writer">XmlWriter to write xml back to</param>
        /// <param name="binaryDataStorage">Binary part storage</param>
        protected override void Process(XmlProcessingReader reader, XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {
            if(!skip)
            {
                XmlReader subReader = reader.ReadSubtree();
                subReader.Read();
                if(!consumeContainingParagraph)
                {
                    subReader.ReadToDescendant("w:rPr");   // move to the runProperties (rStyle only)
                }
                switch(type)
                {
                    case FieldType.MergeField:
                        fieldProcessor = new XmlMergeFieldProcessor(instructions,
                                                                    documentPartProperties.PropertyBag,
                                                                    documentPartProperties.MaxDrawingId,
                                                                    (MergeFieldNameParser)fieldNameParser,
                                                                    paragraphStart,
                                                                    consumeContainingParagraph);
                        break;
                    case FieldType.FormulaField:
                        fieldProcessor = new XmlFormulaFieldProcessor(instructions, documentPartProperties.PropertyBag, (FormulaFieldNameParser)fieldNameParser);
                        break;
                    case FieldType.If:
                        fieldProcessor = new XmlIfFieldProcessor(instructions, documentPartProperties.PropertyBag);
                        break;
                    case FieldType.Next:
                        fieldProcessor = new XmlNextFieldProcessor(instructions, documentPartProperties.PropertyBag);
                        break;
                    default:
                        throw new SAException("Field was created during open, but was not a valid type for processing");
                }
                if(type != FieldType.Next && !consumeContainingParagraph)
                {
                    writer.WriteStartElement("w:r");             // open the writer run tag

                    // preserve everything but the noProof tag
                    if(subReader.NodeType == XmlNodeType.Element)
                    {
                        WordTemplateWriter.FilterOneDepth(subReader, writer, "w:noProof");
                    }
                }
                subReader.Close();

                reader.Read();  // reading berfore we foward process, so that the reader is constantly on top of the entire fldSimple tag.
                fieldProcessor.Write(writer, binaryDataStorage, binding);

                if(type != FieldType.Next && !consumeContainingParagraph)
                {
                    writer.WriteEndElement(); // close the writer run tag
                }
            }
            else
            {
                reader.SkipElement();
            }
        }

        /// <summary>
        /// Overriding the reading behavior defined in XmlBlock
        /// </summary>
        /// <param name="reader">XmlReader to read the field</param>
        protected override void ProcessingRead(XmlProcessingReader reader)
        {
            if(!skip)
            {
                // get the instr text
                string sInstr = reader["w:instr"];

                // get the sub child stuff
                XmlReader subReader = reader.ReadSubtree();
                subReader.Read();
                if(!consumeContainingParagraph)
                {
                    subReader.ReadToDescendant("w:rPr");   // move to the runProperties (rStyle only)
                }

                XmlFieldInstructions newInstr = new XmlFieldInstructions(FieldType.MergeField, documentPartProperties.PropertyBag.CultureInfo);
                newInstr.AppendString(sInstr);
                newInstr.EndInstructions();
                // Force the correct subtype from old, which would be converted to text, not the pre/post written type above.
                switch(type)
                {
                    case FieldType.MergeField:
                        fieldProcessor = new XmlMergeFieldProcessor(newInstr,
                                                                    documentPartProperties.PropertyBag,
                                                                    documentPartProperties.MaxDrawingId,
                                                                    (MergeFieldNameParser)fieldNameParser,
                                                                    paragraphStart,
                                                                    consumeContainingParagraph);
                        break;
                    case FieldType.FormulaField:
                        fieldProcessor = new XmlFormulaFieldProcessor(newInstr, documentPartProperties.PropertyBag, (FormulaFieldNameParser)fieldNameParser);
                        break;
                    case FieldType.If:
                        fieldProcessor = new XmlIfFieldProcessor(newInstr, documentPartProperties.PropertyBag);
                        break;
                    case FieldType.Next:
                        fieldProcessor = new XmlNextFieldProcessor(newInstr, documentPartProperties.PropertyBag);
                        break;
                    default:
                        throw new SAException("Field was created during open, but was not a valid type for processing");
                }
                if(subReader.NodeType == XmlNodeType.Element)
                {
                    runProperties = new XmlWholeElement(subReader);
                    runProperties.FilterOneDepth("w:noProof");
                }
                subReader.Close();
                reader.Read();  // reading before we foward process, so that the reader is constantly on top of the entire fldSimple tag.
            }
            else
            {
                reader.SkipElement(); //moves us to the end
            }
        }

        /// <summary>
        /// Overriding the writing behavior defined in XmlBlock
        /// </summary>
        /// <param name="writer">XmlWriter to write the field information to</param>
        /// <param name="binaryDataStorage">Binary part storage</param>
        public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {
            if(!skip)
            {
                if(type != FieldType.Next && !consumeContainingParagraph)
                {
                    writer.WriteStartElement("w:r");             // start the writer run tag

                    if(runProperties != null)
                    {
                        runProperties.WriteTo(writer);
                    }
                }
                fieldProcessor.Write(writer, binaryDataStorage, binding);
                if(type != FieldType.Next && !consumeContainingParagraph)
                {
                    writer.WriteEndElement();       // end the writer run tag
                }
            }
        }

        /// <summary>
        /// Write the field back out as part of a rewrite
        /// </summary>
        public override void Rewrite(XmlWriter writer)
        {
            if(!skip)
            {
                if(type != FieldType.Next)
                {
                    writer.WriteStartElement("w:r");             // start the writer run tag

                    if(runProperties != null)
                    {
                        runProperties.WriteTo(writer);
                    }
                }

                fieldProcessor.Rewrite(writer);

                if(type != FieldType.Next)
                {
                    writer.WriteEndElement();       // end the writer run tag
                }
            }
        }

        /// <summary>
        /// Static method to tell if a reader is located at the start of a simple field.
        /// </summary>
        /// <param name="reader">The reader to determine if it is at the start of a simple field.</param>
        /// <returns>true if the reader is at the position of a simple field, false otherwise.</returns>
        public static bool IsStart(XmlPreProcessingReader reader)
        {
            return (reader.Name == "w:fldSimple" && reader.NodeType == XmlNodeType.Element);
        }

        /// <summary>
        /// This method is called for every element within the simple field. Usually it is designed to
        /// do no action, but we have overridden this method for special processing of certain elements.
        /// </summary>
        /// <param name="reader">The XmlReader that is parsing the Preprocessed XML.</param>
        protected override bool PreProcessElement(XmlPreProcessingReader reader)
        {
            if(reader.Depth != startDepth)
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            return "Simple " + type;
        }

        public XmlMergeFieldMarker CreateMergeFieldMarker(DataParameter data)
        {
            switch(type)
            {
                case FieldType.MergeField:
                    {
                        DataSource dSrc;
                        bool isDefault;
                        dSrc = data.DetermineDataSource(fieldNameParser, out isDefault);

                        if(dSrc == null && !fieldNameParser.Optional)
                        {
                            // Must have a data source
                            throw new SAException(StringResource.NoDatasourceForMergeFieldException + fieldNameParser.OriginalText + "'; "
                                                  + "Parsed to have Data Source " + (fieldNameParser.OrdinalDataSource ? "Number:" + fieldNameParser.DataSourceNumber : "Name:" + fieldNameParser.DataSourceName) + "; "
                                                  + "From Data Sources: [" + data.DataSources() + "] " +
                                                  "and Repeat Blocks: [" + data.RepeatBlocks() + "]" + (data.DefaultDataSource == null ? "There is no default data source" : "The default data source is " + data.DefaultDataSourceName));
                        }

                        XmlMergeFieldMarker marker = new XmlMergeFieldMarker((MergeFieldNameParser)fieldNameParser);
                        if(isDefault && data.DefaultDataRows != null)
                        {
                            if(fieldNameParser.OrdinalColumn)
                            {
                                binding = new ColumnBinding(dSrc, data.BindingAdvancer, data.IncrementColumn(), fieldNameParser);
                            }
                            else
                            {
                                binding = new ColumnBinding(dSrc, data.BindingAdvancer, data.IncrementColumn(), fieldNameParser);
                            }
                            return marker;
                        }

                        if(fieldNameParser.OrdinalColumn)
                        {
                            binding = new DataSourceWritingBinding(dSrc, fieldNameParser.ColumnNumber);
                        }
                        else
                        {
                            binding = new DataSourceWritingBinding(dSrc, fieldNameParser.ColumnName);
                        }

                        break;
                    }

                case FieldType.FormulaField:
                    {
                        FormulaFieldNameParser parser = (FormulaFieldNameParser)fieldNameParser;
                        try
                        {
                            switch(parser.Type)
                            {
                                case FormulaFieldNameParser.FormulaType.Sum:
                                    Formulas.SumBinding sum = new Formulas.SumBinding(fieldNameParser);
                                    binding = sum;
                                    data.Add(fieldNameParser, sum);
                                    break;

                                case FormulaFieldNameParser.FormulaType.Product:
                                    Formulas.ProductBinding prod = new Formulas.ProductBinding(fieldNameParser);
                                    binding = prod;
                                    data.Add(fieldNameParser, prod);
                                    break;

                                case FormulaFieldNameParser.FormulaType.Min:
                                    Formulas.MinBinding min = new Formulas.MinBinding(fieldNameParser);
                                    binding = min;
                                    data.Add(fieldNameParser, min);
                                    break;

                                case FormulaFieldNameParser.FormulaType.Max:
                                    Formulas.MaxBinding max = new Formulas.MaxBinding(fieldNameParser);
                                    binding = max;
                                    data.Add(fieldNameParser, max);
                                    break;

                                case FormulaFieldNameParser.FormulaType.Count:
                                    Formulas.CountBinding count = new Formulas.CountBinding(fieldNameParser);
                                    binding = count;
                                    data.Add(fieldNameParser, count);
                                    break;

                                case FormulaFieldNameParser.FormulaType.CountA:
                                    Formulas.CountABinding countA = new Formulas.CountABinding(fieldNameParser);
                                    binding = countA;
                                    data.Add(fieldNameParser, countA);
                                    break;

                                case FormulaFieldNameParser.FormulaType.Average:
                                    Formulas.AverageBinding average = new Formulas.AverageBinding(fieldNameParser);
                                    binding = average;
                                    data.Add(fieldNameParser, average);
                                    break;

                                case FormulaFieldNameParser.FormulaType.StandardDeviationSample:
                                    Formulas.StandardDeviationSampleBinding stdDevS = new Formulas.StandardDeviationSampleBinding(fieldNameParser);
                                    binding = stdDevS;
                                    data.Add(fieldNameParser, stdDevS);
                                    break;

                                case FormulaFieldNameParser.FormulaType.StandardDeviationPopulation:
                                    Formulas.StandardDeviationPopulationBinding stdDevP = new Formulas.StandardDeviationPopulationBinding(fieldNameParser);
                                    binding = stdDevP;
                                    data.Add(fieldNameParser, stdDevP);
                                    break;

                                case FormulaFieldNameParser.FormulaType.VarianceSample:
                                    Formulas.VarianceSampleBinding varS = new Formulas.VarianceSampleBinding(fieldNameParser);
                                    binding = varS;
                                    data.Add(fieldNameParser, varS);
                                    break;

                                case FormulaFieldNameParser.FormulaType.VariancePopulation:
                                    Formulas.VariancePopulationBinding varP = new Formulas.VariancePopulationBinding(fieldNameParser);
                                    binding = varP;
                                    data.Add(fieldNameParser, varP);
                                    break;
                            }
                        }
                        catch(SAException)
                        {
                            throw new SAException(StringResource.NoDatasourceForMergeFieldException + fieldNameParser.OriginalText + "'");
                        }
                        break;
                    }

                case FieldType.Next:
                    if(data.DefaultDataRows != null)
                    {
                        data.DefaultDataRows.AddNextMarker(); //stash end rows
                        binding = new NextBlockAdvancer(data.BindingAdvancer);
                    }
                    else
                    {
                        //we should never get here unless enablenext is true
                        binding = new DataSourceWritingBinding(data.DefaultDataSource, 0);
                    }
                    return null; //don't need to store binding data
            }

            return null;
        }
    }
}
