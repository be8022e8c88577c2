/*
 * Handles one Word complex field, from its fldChar begin to its matching end, as a block that is
 * pre-processed from the template and later rewritten with merged output. The constructor runs
 * PreProcess, and PreProcessElement tokenizes the instrText content as nodes arrive. The first
 * token fixes the field type; for merge fields the next token becomes the name and selects a merge
 * or formula name parser. At the separator, the rest of the field is skipped by nesting depth to
 * its end. CreateMergeFieldMarker then attaches a data binding, ProcessingRead rebuilds the
 * instructions and picks a field processor, and ProcessingWrite or Rewrite hand output to that
 * processor unless Skip was called.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas;
using FieldType = RalraRa.OfficeWriter.WordWriter.XmlTemplate.FieldType;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	internal sealed class XmlComplexField : XmlBlock, IField, ParagraphElementProperty.IParagraphConsumptionController
	{
		/// <summary>
		/// Path of the matching end fldChar; while it is null, the field is ignored.
		/// </summary>
		protected PathToElement endPath;
		private XmlFieldProcessor fieldProcessor;
		protected bool inInstructions;
		/// <summary>
		/// Token being accumulated from instrText pieces; null between tokens.
		/// </summary>
		private InstructionText instructionText;
		protected PathToElement separatePath;
		/// <summary>
		/// Depth of a w:tbl being passed over inside the instructions, or -1 when not inside one.
		/// </summary>
		protected int tableDepth;
		protected FieldType type;
		private FieldNameParser fieldNameParser;
		private IWritingBinding binding;
		private bool skip;
		private readonly ParagraphElementProperty startParagraph;
		/// <summary>
		/// Set when an external-document field's paragraph ends with no content beside the field,
		/// and passed to the merge field processor.
		/// </summary>
		private bool consumeContainingParagraph;
		private bool isExternalDoc;

		public XmlComplexField(XmlPreProcessingReader reader, DocumentPartProperties documentPartProperties) : base(documentPartProperties)
		{
			if (!IsStart(reader))
			{
				throw new ArgumentException("Tried to create a field from an incorrect node");
			}

			bool startsWithContent = false;
			if (reader.Properties.InParagraph)
			{
				startParagraph = reader.Properties.Paragraph;
				startsWithContent = startParagraph.HasContent;
			}

			// Captured before PreProcess moves the reader, so the external-document check sees
			// where the field began.
			var startTags = new List<string>(reader.OpenTags);
			tableDepth = -1;
			PreProcess(reader);
			if (isExternalDoc) // if this is an external doc field, validate its tags are OK
			{
				XmlMergeFieldProcessor.ValidateExternalDocFieldLocation(startTags, Name);
				// When nothing preceded the field in its paragraph, whichever event comes first
				// decides the outcome. Content read afterwards cancels both handlers, while the
				// paragraph ending first makes the field consume the paragraph.
				if (!startsWithContent)
				{
					reader.ParagraphEnded += ParagraphEnded;
					reader.ContentRead += ContentRead;
				}
			}

		}

		public override bool Ignore
		{
			get { return base.Ignore || endPath == null || type == FieldType.Ignore; }
		}

		public override bool EndsInstructionTokens { get { return true; } }

		public FieldType FieldType { get { return type; } }

		public PathToElement SeparatePath
		{
			get { return separatePath; }
		}

		public override bool IsMergeField
		{
			get { return type == FieldType.MergeField; }
		}

		public override IComparableText ComparableText
		{
			get { return fieldProcessor; }
		}

		public PathToElement EndPath
		{
			get { return endPath; }
		}

		public bool ReplacedWithBlockElement
		{
			get { return fieldProcessor.ReplacedWithBlockElement; }
		}

		void ParagraphElementProperty.IParagraphConsumptionController.ResetReplacedWithBlockElement()
		{
			fieldProcessor.ResetReplacedWithBlockElement();
		}

		public void WriteEmptyParagraph(XmlWriter writer)
		{
			fieldProcessor.WriteEmptyParagraph(writer);
		}

		private void ContentRead(XmlPreProcessingReader reader)
		{
			reader.ContentRead -= ContentRead;
			reader.ParagraphEnded -= ParagraphEnded;
		}

		/// <summary>
		/// Runs only when the paragraph ends before further content. It removes both handlers, then
		/// consumes the starting and the current paragraph properties with this field as
		/// controller.
		/// </summary>
		private void ParagraphEnded(XmlPreProcessingReader reader)
		{
			reader.ParagraphEnded -= ParagraphEnded;
			reader.ContentRead -= ContentRead;
			consumeContainingParagraph = true;
			startParagraph.Consume(this);
			reader.Properties.Paragraph.Consume(this);
		}

		/// <summary>
		/// Detects if the xml point represents a complex field start
		/// </summary>
		public static bool IsStart(XmlPreProcessingReader reader)
		{
			return reader.Name == "w:fldChar" && reader["w:fldCharType"] == "begin";
		}

		/// <summary>
		/// Returning true ends pre-processing. At the end fldChar the end path is recorded. At the
		/// separator the instructions are complete, so an unnamed merge field takes its partial
		/// token as its name and the rest of the field is skipped. Any other node feeds the
		/// tokenizer. An untyped field, a NEXT field without EnableNextFields, or an IF field
		/// without UpdateIfFields becomes Ignore.
		/// </summary>
		protected override bool PreProcessElement(XmlPreProcessingReader reader)
		{
			bool endFound = false;
			// handle end tags first
			if (IsEnd(reader))
			{
				endPath = reader.Path.Clone();
				if (type == FieldType.None
					|| (type == FieldType.Next && !documentPartProperties.PropertyBag.EnableNextFields)
					|| (type == FieldType.If && !documentPartProperties.PropertyBag.UpdateIfFields))
				{
					type = FieldType.Ignore;
				}
				endFound = true;
			}

			// checking for a separate tag, means that all the instructions are resolved, so every thing I need is there
			if (reader.Name == "w:fldChar" && reader["w:fldCharType"] == "separate")
			{
				separatePath = reader.Path.Clone();
				// if ignoring, we don't need to read the instructions or any of the text.
				if (type == FieldType.None
					|| (type == FieldType.Next && !documentPartProperties.PropertyBag.EnableNextFields)
					|| (type == FieldType.If && !documentPartProperties.PropertyBag.UpdateIfFields))
				{
					type = FieldType.Ignore;
				}

				if (type != FieldType.Ignore)
				{
					if (type == FieldType.MergeField && name == null)
					{
						string token = instructionText.VisibleText;
						SetMergeFieldName(token);
					}
					SkipToEndElement(reader);
				}
				return true; // calls it quits since this is the final useful bit of instruction
			}

			// otherwise, we're still in instructions, where we could be moving past an end of an instruction chunk.
			if (type == FieldType.None)
			{
				string instructionChunk;
				string token = GetNextTokenText(reader, out instructionChunk);
				if (token != null)
				{
					// The first complete token sets the type, and instructionText is cleared so
					// the next token starts fresh. For a merge field, the remainder of the same
					// chunk is tried for the name, so "MERGEFIELD Name" in one instrText can
					// supply both.
					type = XmlFieldInstructions.GetFieldType(token);
					instructionText = null;
					if (type == FieldType.MergeField && name == null)
					{
						token = GetNextTokenText(ref instructionChunk);
						SetMergeFieldName(token);
					}
				}
			}
			else if (type == FieldType.MergeField && name == null)
			{
				string instructionChunk;
				SetMergeFieldName(GetNextTokenText(reader, out instructionChunk));
			}
			return endFound;
		}

		/// <summary>
		/// A null token means the name is still incomplete, and nothing changes. A switch where the
		/// name belongs, or an empty name, throws. A leading '=' turns the field into a formula
		/// field; any other name gets a merge name parser, and an external-document name flags the
		/// field unless PreserveFields is set.
		/// </summary>
		void SetMergeFieldName(string token)
		{
			if (token == null)
			{
				return;
			}

			if (instructionText.IsSwitch)
			{
				throw new DocxException("Merge field does not have a name"); //no sense doing any more processing
			}
			name = token;
			instructionText = null;
			if (String.IsNullOrEmpty(name))
			{
				throw new DocxException("Merge field does not have a name"); //no sense doing any more processing
			}
			if (name[0] == '=')
			{
				type = FieldType.FormulaField;
				fieldNameParser = new FormulaFieldNameParser(name, documentPartProperties.PropertyBag.DataSourceSeparator);
			}
			else
			{
				var nameParser = new MergeFieldNameParser(name, documentPartProperties.PropertyBag.DataSourceSeparator, documentPartProperties.GroupAliases);
				fieldNameParser = nameParser;
				if (nameParser.IsExternalDoc && !documentPartProperties.PropertyBag.PreserveFields)
				{
					isExternalDoc = true;
				}
			}
		}

		/// <summary>
		/// Counts nested begin fldChars so that only the end closing this field stops the loop; for
		/// example, begin, end, end records the path of the second end. Every node read also
		/// updates MaxDrawingId, and running out of input throws.
		/// </summary>
		private void SkipToEndElement(XmlPreProcessingReader reader)
		{
			uint tempDepth = 0;
			while (reader.Read())
			{
				documentPartProperties.MaxDrawingId.Update(reader);

				if (reader.Name != "w:fldChar")
				{
					continue;
				}

				if (reader["w:fldCharType"] == "begin")
				{
					tempDepth++;
				}
				if (reader["w:fldCharType"] == "end")
				{
					if (tempDepth == 0)
					{
						endPath = reader.Path.Clone();
						return;
					}
					else
					{
						tempDepth--;
					}
				}
			}
			//if we get to this point, the field was malformed and will be dropped
			throw new DocxException(type + " Field does not end");
		}

		/// <summary>
		/// Only a merge field bound through the default data rows returns a marker. Other merge
		/// fields, as well as formula and NEXT fields, return null after setting binding, and other
		/// types set nothing.
		/// </summary>
		public XmlMergeFieldMarker CreateMergeFieldMarker(DataParameter data)
		{
			switch (type)
			{
				case FieldType.MergeField:
					{
						bool useDefaultDataSource;
						DataSource datasource =
							data.DetermineDataSource(fieldNameParser, out useDefaultDataSource);

						// A missing data source is allowed only for an optional field. Otherwise,
						// the message lists the parsed source, the known sources and repeat
						// blocks, and the default source.
						if (datasource == null && !fieldNameParser.Optional)
						{
							throw new SAException(StringResource.NoDatasourceForMergeFieldException + fieldNameParser.OriginalText + "'; Parsed to have Data Source " + (fieldNameParser.OrdinalDataSource ? "Number:" + fieldNameParser.DataSourceNumber : "Name:" + fieldNameParser.DataSourceName) +"; From Data Sources: [" + data.DataSources() + "] and Repeat Blocks: [" + data.RepeatBlocks() + "]" + (data.DefaultDataSource == null ? "There is no default data source" : "The default data source is " + data.DefaultDataSourceName));
						}

						var marker = new XmlMergeFieldMarker((MergeFieldNameParser)fieldNameParser);

						// determine required databinding
						if (useDefaultDataSource && data.DefaultDataRows != null)
						{
							if (fieldNameParser.OrdinalColumn)
							{
								binding = new ColumnBinding(datasource, data.BindingAdvancer,
									data.IncrementColumn(), fieldNameParser);
							}
							else
							{
								binding = new ColumnBinding(datasource, data.BindingAdvancer, data.IncrementColumn(), fieldNameParser);
							}
							return marker;
						}
						if (fieldNameParser.OrdinalColumn)
						{
							binding = new DataSourceWritingBinding(datasource, fieldNameParser.ColumnNumber);
						}
						else
						{
							binding = new DataSourceWritingBinding(datasource, fieldNameParser.ColumnName);
						}
					}
					break;
				case FieldType.FormulaField:
					{
						// The name is parsed again to learn the aggregate kind. Each aggregate
						// binding becomes this field's binding and is also registered with data
						// under the field's parser. An SAException is rethrown naming the field's
						// text.
						var fieldName = new FormulaFieldNameParser(name, documentPartProperties.PropertyBag.DataSourceSeparator);
						
						try
						{
							switch (fieldName.Type)
							{
								case FormulaFieldNameParser.FormulaType.Sum:
									var sum = new SumBinding(fieldNameParser);
									binding = sum;
									data.Add(fieldNameParser, sum);
									break;
								case FormulaFieldNameParser.FormulaType.Product:
									var product = new ProductBinding(fieldNameParser);
									binding = product;
									data.Add(fieldNameParser, product);
									break;
								case FormulaFieldNameParser.FormulaType.Min:
									var min = new MinBinding(fieldNameParser);
									binding = min;
									data.Add(fieldNameParser, min);
									break;
								case FormulaFieldNameParser.FormulaType.Max:
									var max = new MaxBinding(fieldNameParser);
									binding = max;
									data.Add(fieldNameParser, max);
									break;
								case FormulaFieldNameParser.FormulaType.Count:
									var count = new CountBinding(fieldNameParser);
									binding = count;
									data.Add(fieldNameParser, count);
									break;
								case FormulaFieldNameParser.FormulaType.CountA:
									var countA = new CountABinding(fieldNameParser);
									binding = countA;
									data.Add(fieldNameParser, countA);
									break;
								case FormulaFieldNameParser.FormulaType.Average:
									var average = new AverageBinding(fieldNameParser);
									binding = average;
									data.Add(fieldNameParser, average);
									break;
								case FormulaFieldNameParser.FormulaType.StandardDeviationSample:
									var stdv = new StandardDeviationSampleBinding(fieldNameParser);
									binding = stdv;
									data.Add(fieldNameParser, stdv);
									break;
								case FormulaFieldNameParser.FormulaType.StandardDeviationPopulation:
									var stdvp = new StandardDeviationPopulationBinding(fieldNameParser);
									binding = stdvp;
									data.Add(fieldNameParser, stdvp);
									break;
								case FormulaFieldNameParser.FormulaType.VarianceSample:
									var var = new VarianceSampleBinding(fieldNameParser);
									binding = var;
									data.Add(fieldNameParser, var);
									break;
								case FormulaFieldNameParser.FormulaType.VariancePopulation:
									var varp = new VariancePopulationBinding(fieldNameParser);
									binding = varp;
									data.Add(fieldNameParser, varp);
									break;
							}
						}
						catch (SAException)
						{
							throw new SAException(StringResource.NoDatasourceForMergeFieldException + fieldNameParser.OriginalText + "'");
						}
					}
					break;
				case FieldType.Next:
					// With default rows, a NEXT field adds a marker and advances the shared
					// binding; without them, it binds the default data source with index 0.
					if (data.DefaultDataRows != null)
					{
						data.DefaultDataRows.AddNextMarker();
						binding = new NextBlockAdvancer(data.BindingAdvancer);
					}
					else
					{
						// write out the first item in the default datasource
						binding = new DataSourceWritingBinding(data.DefaultDataSource, 0);
					}
					return null;
			}
			return null;
		}
		public void Skip()
		{
			skip = true;
			NextBlockAdvancer next = binding as NextBlockAdvancer;
			if (next != null)
				next.Skip();
		}

		// this method is responsible for inserting the desired text, rather than the field instructions, into the output
		protected override void ProcessingRead(XmlProcessingReader reader)
		{
			// A skipped field builds no processor, but either way the reader is moved past the end
			// fldChar.
			if (!skip)
			{
				reader.Read(); // skip the fldChar="begin" node

				XmlFieldInstructions fieldInstructions = ReadInstructions(reader); // read through any instructions
				fieldInstructions.EndInstructions();

				// if it's a mergefield, get the field text in there
				switch (type)
				{
					case FieldType.MergeField:
						fieldProcessor = new XmlMergeFieldProcessor(fieldInstructions, documentPartProperties.PropertyBag,
															documentPartProperties.MaxDrawingId, (MergeFieldNameParser)fieldNameParser,
															startParagraph.StartXml, consumeContainingParagraph);
						break;
					case FieldType.FormulaField:
						fieldProcessor = new XmlFormulaFieldProcessor(fieldInstructions, documentPartProperties.PropertyBag, (FormulaFieldNameParser)fieldNameParser);
						break;
					case FieldType.If:
						fieldProcessor = new XmlIfFieldProcessor(fieldInstructions, documentPartProperties.PropertyBag);
						break;
					case FieldType.Next:
						fieldProcessor = new XmlNextFieldProcessor(fieldInstructions, documentPartProperties.PropertyBag);
						break;
					default:
						throw new SAException("Field was created during open, but was not a valid type for processing");
				}
			}
			reader.SkipUntilPath(EndPath);
			reader.Read();
		}
		public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
		{
			if (!skip)
			{
				fieldProcessor.Write(writer, binaryDataStorage, binding);
			}
		}
		public override void Rewrite(XmlWriter writer)
		{
			if (!skip)
			{
				fieldProcessor.Rewrite(writer);
			}
		}
		/// <summary>
		/// Reads up to each child block's path, appending what lies before it. The child then
		/// processes itself and its result is appended too. A drawing-object child whose goal the
		/// reader has already passed is only closed. Reading stops at the separator, or at the end
		/// when the field has none.
		/// </summary>
		protected XmlFieldInstructions ReadInstructions(XmlProcessingReader reader)
		{
			var fieldInstructions = new XmlFieldInstructions(type, documentPartProperties.PropertyBag.CultureInfo);

			foreach (PathToBlock block in children)
			{
				// read to where the element is found, note the path has the final node in the path already
				XmlProcessingReaderUntilGoal untilBlockReader = reader.ReadUntilGoal(block.Path);
				AppendInstructions(fieldInstructions, untilBlockReader);

				// allow objects containing fields to process the fields they contain.
				if (untilBlockReader.Path.AfterGoal && block.Block is XmlDrawingObjectProperties)
				{
					untilBlockReader.Close();
				}
				else
				{
					untilBlockReader.Close();
					ProcessingRead(block.Block, reader);
					fieldInstructions.Append(block.Block);
				}
			}
			// read to the end and check for instructions
			XmlProcessingReaderUntilGoal untilEndReader = reader.ReadUntilGoal(SeparatePath ?? EndPath);
			AppendInstructions(fieldInstructions, untilEndReader);
			untilEndReader.Close();

			return fieldInstructions;
		}
		/// <summary>
		/// Each branch must advance the reader, since the loop has no Read of its own. Tables count
		/// as instructions only in IF fields; otherwise they are skipped whole.
		/// </summary>
		protected void AppendInstructions(XmlFieldInstructions instructions, XmlProcessingReader reader)
		{
			while (!reader.EOF)
			{
				if (reader.NodeType != XmlNodeType.Element)
				{
					instructions.AppendXml(reader);
					continue;
				}

				switch (reader.Name)
				{
					case "w:fldChar":
						throw new DocxException("File opened does not correspond to file processed");
					case "w:instrText":
						// use the value, not the text, the text gets disposed of by whitespace preservation processing
						reader.Read();
						instructions.AppendString(reader.Value);
						// These reads assume the instrText holds one text node, moving past it and
						// then past the closing tag.
						reader.Read();
						reader.Read();
						break;
					case "w:tbl":
						if (type == FieldType.If)
						{ 
							instructions.AppendXml(reader);
							break;	
						}
						reader.SkipElement();
						break;
					default:
						instructions.AppendXml(reader);
						break;
				}
			}
		}

		/// <summary>
		/// Feeds one node to the tokenizer and returns a completed token, or null. Anything inside
		/// a table in the instructions is ignored until its closing w:tbl at the recorded depth,
		/// which is then handled normally. Text inside instrText is passed on as instructionPiece.
		/// A fldChar ends the current token, as does any other element that StorelessAppendXml
		/// rejects.
		/// </summary>
		private string GetNextTokenText(XmlPreProcessingReader reader, out string instructionPiece)
		{
			// reading to the end of the instructions for a complex table thing regardless
			if (tableDepth >= 0)
			{
				if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "w:tbl" && tableDepth == reader.Depth)
				{
					tableDepth = -1;
				}
				else
				{
					instructionPiece = "";
					return null;
				}
			}

			// these check the node for htings that mean we should entirely ignore its appending
			// mostly the instrText field
			if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "w:instrText")
			{
				inInstructions = false;
			}

			if (inInstructions)
			{
				// pas on the rest of the string
				instructionPiece = reader.Value;

				return GetNextTokenText(ref instructionPiece);
			}
			instructionPiece = "";
			if (reader.NodeType == XmlNodeType.Element)
			{
				switch (reader.Name)
				{
					case "w:fldChar":
						return instructionText.VisibleText;
					case "w:instrText":
						// This is reached only while inInstructions is false, so it always
						// switches it on.
						inInstructions = !inInstructions;
						break;
					case "w:tbl":
						tableDepth = reader.Depth;
						break;
					default:
						if (instructionText != null)
						{
							if (!instructionText.StorelessAppendXml(reader))
							{
								return instructionText.VisibleText;
							}
						}
						break;
				}
			}
			return null;
		}
		/// <summary>
		/// A token starts only at a non-blank piece after leading whitespace is stripped, so blank
		/// chunks between tokens return null. A non-null result from Append means the token
		/// finished, and the remainder it returns replaces instructionPiece for the caller to keep
		/// parsing.
		/// </summary>
		private string GetNextTokenText(ref string instructionPiece)
		{
			if (instructionText == null)
			{
				instructionPiece = InstructionWhitespace.StripLeft(instructionPiece);
				if (!String.IsNullOrEmpty(instructionPiece))
				{
					instructionText = new InstructionText(documentPartProperties.PropertyBag.CultureInfo);
				}
				else
				{
					return null;
				}
			}
			if ((instructionPiece = instructionText.Append(instructionPiece)) != null)
			{
				return instructionText.VisibleText;
			}
			return null;
		}

		protected bool IsEnd(XmlPreProcessingReader reader)
		{
			if (reader.NodeType == XmlNodeType.Element && reader.Name == "w:fldChar")
			{
				string fldCharType = reader["w:fldCharType"];
				if (fldCharType == "end")
				{
					return true;
				}
			}
			return false;
		}

		public override string ToString()
		{
			return "Complex " + type;
		}
	}
}
