/*
 * Walks a WordprocessingML part node by node and builds a model of its structure. UpdateContext
 * sorts each element by name. Paragraphs, tables, rows and cells are opened and closed in the
 * shared ElementProperties. Section properties are collected into one ordered list and reported to
 * the handler on top of the section handler stack. Elements that count as paragraph content raise
 * ContentRead. Each started paragraph also queues a ParagraphFilter in Filters and wires it to
 * ParagraphEnded, while Read and Peek share a one-node lookahead flag so a caller can inspect the
 * next node without losing it.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	internal sealed class XmlPreProcessingReader : ContextualXmlReader<PathToElement>
	{
		public delegate void ReadingEventHandler(XmlPreProcessingReader reader);
		/// <summary>
		/// Every notification goes to the handler on top of the stack, so one must be pushed before
		/// any section properties are met; Stack.Peek throws on an empty stack.
		/// </summary>
		public interface IHandleSections
		{
			void HandleSectionPropertiesToBeSkipped(PathToElement path);
			void HandleSectionBreak(LinkedListNode<XmlWholeElement> sectionProperties, PathToElement path, ParagraphElementProperty.IConsumableParagraph paragraph);
			void HandleSectionProperties(LinkedListNode<XmlWholeElement> sectionProperties, PathToElement path);
		}

		/// <summary>
		/// Set by Peek so the following Read returns the node already read instead of advancing
		/// again.
		/// </summary>
		private bool skipNextRead = false;

		private readonly ElementProperties context = new ElementProperties();
		private readonly Stack<IHandleSections> sectionHandlers = new Stack<IHandleSections>();
		private readonly Stack<string> _tags = new Stack<string>();
		/// <summary>
		/// Every section property element found, in document order; handlers receive a node of this
		/// list, so they can reach the neighbouring sections.
		/// </summary>
		private readonly LinkedList<XmlWholeElement> sectionProperties = new LinkedList<XmlWholeElement>();

		public XmlPreProcessingReader(Stream stream) : base(stream)
		{
			Filters = new Queue<XmlProcessingReader.IFilter>();
		}

		public XmlPreProcessingReader(string xml) : base(xml)
		{
			Filters = new Queue<XmlProcessingReader.IFilter>();
		}

		public ElementProperties Properties
		{
			get { return context; }
		}

		public Queue<XmlProcessingReader.IFilter> Filters
		{
			get;
			private set;
		}

		/// <summary>
		/// Names of the elements currently entered; enumerating the stack yields the innermost
		/// first.
		/// </summary>
		public IEnumerable<string> OpenTags
		{
			get { return _tags; }
		}

		public void PushSectionHandler(IHandleSections sectionHandler)
		{
			sectionHandlers.Push(sectionHandler);
		}
		public void PopSectionHandler()
		{
			sectionHandlers.Pop();
		}

		protected override void EnterElementContext()
		{
			base.EnterElementContext();
			// Keeps _tags in step with the base element context, so OpenTags mirrors the current
			// nesting.
			_tags.Push(Name);
		}
		protected override void ExitElementContext()
		{
			base.ExitElementContext();
			_tags.Pop();
		}
		protected override void UpdateContext()
		{
			base.UpdateContext();
			// Self-closing elements produce no end element node, so they are handled in the
			// separate branches below.
			if(!IsEmptyElement)
			{
				switch(NodeType)
				{
					case XmlNodeType.Element:
						switch(Name)
						{
							#region custom xml markup
							// These markup elements neither start structure nor count as paragraph
							// content; listing them keeps them out of the default branch.
							case "w:customXmlDelRangeStart":
							case "w:customXmlDelRangeEnd":
							case "w:customXmlInsRangeStart":
							case "w:customXmlInsRangeEnd":
							case "w:customXmlMoveFromRangeStart":
							case "w:customXmlMoveFromRangeEnd":
							case "w:customXmlMoveToRangeStart":
							case "w:customXmlMoveToRangeEnd":
								break;
							#endregion

							#region move elements
							case "w:moveFromRangeStart":
							case "w:moveFromRangeEnd":
							case "w:moveToRangeStart":
							case "w:moveToRangeEnd":
								break;
							#endregion

							#region permissions
							case "w:permStart":
							case "w:permEnd":
								break;
							#endregion

							#region proofing
							case "w:proofErr":
								break;
							#endregion

							#region annotations/comments
							case "w:commentRangeStart":
							case "w:commentRangeEnd":
								break;
							#endregion

							case "w:bookmarkEnd":
								break;

							#region section properties
							case "w:sectPr": // paragraph or body level property
								// The path is cloned before CopyElement, which moves the reader
								// past the element and its trailing whitespace.
								PathToElement sectPrPath = Path.Clone();
								XmlWholeElement sectPrDetails = CopyElement();
								sectionProperties.AddLast(sectPrDetails);
								// section handler handles the section properties
								sectionHandlers.Peek().HandleSectionProperties(sectionProperties.Last, sectPrPath);
								break;
							#endregion

							#region paragraph
							case "w:p":
								StartParagraph();
								if(context.InTableCell)
									context.TableCell.StartParagraph(context.Paragraph);
								break;
							case "w:pPr":
								PathToElement pPrPath = Path.Clone();
								XmlWholeElement pPrDetails = CopyElement();

								// If the paragraph continues after its pPr, a nested w:sectPr is a
								// section break. It is removed from the copied properties, and the
								// handler is told to skip it at that path. The paragraph is
								// flagged so the break is reported at its end tag. If IsEndTag
								// reports the closing w:p, the w:sectPr is instead reported
								// straight away as section properties.
								if(!IsEndTag("w:p"))
								{
									// pPr/sectPr must be the last element
									XmlWholeElement paragraphSectionProperties = pPrDetails.RemoveChild("w:sectPr", pPrPath, spaceContext.IsPreserve);
									if(paragraphSectionProperties != null)
									{
										// save the path for the section handler
										sectionHandlers.Peek().HandleSectionPropertiesToBeSkipped(pPrPath);

										sectionProperties.AddLast(paragraphSectionProperties);
										context.Paragraph.EndsSection = true;
									}

									// Once removed, the w:sectPr is no longer part of the stored
									// paragraph properties.
									context.Paragraph.Properties = pPrDetails;
								}
								else
								{
									XmlWholeElement lastSectionProperties = pPrDetails.GetChild("w:sectPr", pPrPath, spaceContext.IsPreserve);
									if(lastSectionProperties != null)
									{
										sectionProperties.AddLast(lastSectionProperties);
										sectionHandlers.Peek().HandleSectionProperties(sectionProperties.Last, pPrPath);
									}
								}
								break;
							#endregion

							#region table
							case "w:tbl":
								// The fragment holds only the start tag at first; tblPr and
								// tblGrid are appended to StartXml below. Rows and cells are built
								// the same way.
								XmlFragment tableXml = new XmlFragment();
								tableXml.AppendNoAdvance(reader);
								context.StartTable(tableXml);
								break;
							case "w:tblPr":
								CopyElement(context.Table.StartXml);
								break;
							case "w:tblGrid":
								CopyElement(context.Table.StartXml);
								break;
							case "w:tr":
								XmlFragment rowXml = new XmlFragment();
								rowXml.AppendNoAdvance(reader);
								context.StartTableRow(rowXml);
								break;
							case "w:trPr":
								CopyElement(context.TableRow.StartXml);
								break;
							case "w:tc":
								XmlFragment cellXml = new XmlFragment();
								cellXml.AppendNoAdvance(reader);
								context.StartTableCell(cellXml);
								break;
							case "w:tcPr":
								CopyElement(context.TableCell.StartXml);
								break;
							#endregion

							#region dynamic content
							// A bookmark met while HasContent is false moves the content path to
							// itself, replacing any path recorded earlier.
							case "w:bookmarkStart":
								if(context.InParagraph && !context.Paragraph.HasContent)
									context.Paragraph.PathToContent = Path.Clone();
								break;

							// Skipping it also means run formatting never raises ContentRead or
							// sets the content path.
							case "w:rPr":
								// this element can contain things that appear to be dynamic content but should not
								SkipElement();
								break;

							// Only the first run or simple field fixes the content path. Content
							// itself is signalled by elements inside them, such as text, which
							// fall to the default branch.
							case "w:r":
							case "w:fldSimple":
								if(context.InParagraph && context.Paragraph.PathToContent == null)
									context.Paragraph.PathToContent = Path.Clone();
								break;

							case "w:fldChar":
								break;
							#endregion

							// this is last because Run is a general run element,
							// so if we match on that first we do the wrong thing with w:rPr
							default:
								// HasContent is checked after the event, so a ContentRead handler
								// that marks the paragraph as having content stops the path from
								// being set here.
								if(context.InParagraph)
								{
									OnContent();
									if(!context.Paragraph.HasContent && context.Paragraph.PathToContent == null)
										context.Paragraph.PathToContent = Path.Clone();
								}
								break;
						}
						break;
					case XmlNodeType.EndElement:
						switch(Name)
						{
							case "w:p":
								// The break is reported with the most recently collected section
								// properties and a clone of the current path.
								if(context.Paragraph.EndsSection)
								{
									sectionHandlers.Peek().HandleSectionBreak(sectionProperties.Last,
										Path.Clone(),
										context.Paragraph.ConsumableParagraph);
								}
								// unsubscribe
								ContentRead -= context.Paragraph.ContentRead;
								OnParagraphEnd();
								context.EndParagraph();
								break;
							case "w:tbl":
								context.EndTable();
								break;
							case "w:tr":
								context.EndTableRow();
								break;
							case "w:tc":
								context.EndTableCell();
								break;
						}
						break;
				}
			}
			else if(Name == "w:p")
			{
				// Outside a table cell a self-closing w:p is ignored entirely; inside one it is
				// started and ended at once.
				if(context.InTableCell)
				{
					// this is an empty paragraph,
					// we need to count it so that we can track paragraphs in the cell correctly
					StartParagraph();
					context.TableCell.StartParagraph(context.Paragraph);
					ContentRead -= context.Paragraph.ContentRead;
					OnParagraphEnd();
					context.EndParagraph();
				}
			}
			else
			{
				switch(Name)
				{
					// Self-closing run formatting is skipped as well.
					case "w:rPr":
						// this element can contain things that appear to be dynamic content but should not
						SkipElement();
						break;

					case "w:r":
					case "w:fldSimple":
						if(context.InParagraph && context.Paragraph.PathToContent == null)
							context.Paragraph.PathToContent = Path.Clone();
						break;

					#region custom xml markup
					case "w:customXmlDelRangeStart":
					case "w:customXmlDelRangeEnd":
					case "w:customXmlInsRangeStart":
					case "w:customXmlInsRangeEnd":
					case "w:customXmlMoveFromRangeStart":
					case "w:customXmlMoveFromRangeEnd":
					case "w:customXmlMoveToRangeStart":
					case "w:customXmlMoveToRangeEnd":
						break;
					#endregion

					#region move elements
					case "w:moveFromRangeStart":
					case "w:moveFromRangeEnd":
					case "w:moveToRangeStart":
					case "w:moveToRangeEnd":
						break;
					#endregion

					#region permissions
					case "w:permStart":
					case "w:permEnd":
						break;
					#endregion

					#region proofing
					case "w:proofErr":
						break;
					#endregion

					#region annotations/comments
					case "w:commentRangeStart":
					case "w:commentRangeEnd":
						break;
					#endregion

					// Unlike the non-empty branch, a self-closing bookmarkStart here does not move
					// the content path.
					case "w:fldChar":
						break;
					case "w:bookmarkStart":
						break;
					case "w:bookmarkEnd":
						break;

					default:
						if(context.InParagraph)
						{
							OnContent();
							if(!context.Paragraph.HasContent && context.Paragraph.PathToContent == null)
								context.Paragraph.PathToContent = Path.Clone();
						}
						break;
				}
			}
		}

		private void SkipElement()
		{
			// Leaves the element context first so _tags no longer holds the skipped element. After
			// Skip, the reader sits on the following node, which UpdateContext then handles in
			// turn.
			if(entered)
				ExitElementContext();
			reader.Skip();
			UpdateContext();
			SkipWhitespace();
		}

		public override XmlWholeElement CopyElement()
		{
			XmlWholeElement result = base.CopyElement();
			SkipWhitespace();
			return result;
		}

		public void SkipToEndTag()
		{
			if(entered)
			{
				// Example: on a start tag at depth 2, Read moves to the first child at depth 3.
				// Each Skip passes one depth-3 subtree, and the loop stops on the end tag at depth
				// 2, which UpdateContext then handles.
				int depth = reader.Depth;
				reader.Read();
				while(reader.Depth > depth)
					reader.Skip();
				UpdateContext();
			}
		}

		public event ReadingEventHandler ContentRead;

		public event ReadingEventHandler ParagraphEnded;

		protected void OnContent()
		{
			// Copying the delegate first means a handler removed between the null check and the
			// call cannot cause a null invocation.
			ReadingEventHandler handler = ContentRead;
			if(handler != null)
				handler(this);
		}
		protected void OnParagraphEnd()
		{
			ReadingEventHandler handler = ParagraphEnded;
			if(handler != null)
				handler(this);
		}

		private void StartParagraph()
		{
			XmlFragment paragraphXml = new XmlFragment();
			paragraphXml.AppendNoAdvance(reader);
			// Each paragraph gets its own ParagraphFilter, queued in start order. The paragraph's
			// ContentRead handler is attached last, once context.Paragraph refers to the new
			// paragraph.
			ParagraphFilter paragraphFilter = new ParagraphFilter(Path.Clone());
			Filters.Enqueue(paragraphFilter);
			ParagraphEnded += paragraphFilter.ParagraphEnded;
			context.StartParagraph(paragraphXml, Path.Clone(), paragraphFilter);
			ContentRead += context.Paragraph.ContentRead;
		}

		public override bool Read()
		{
			// A pending Peek already advanced the reader; this Read consumes that node and returns
			// false if reading has stopped.
			if(skipNextRead)
			{
				skipNextRead = false;
				return reader.ReadState == ReadState.Interactive;
			}
			else
				return base.Read() && SkipWhitespace();
		}

		public bool Peek()
		{
			// Repeated Peek calls do not advance further until Read consumes the peeked node.
			if(skipNextRead)
				return reader.ReadState == ReadState.Interactive;
			else
			{
				skipNextRead = true;
				return base.Read() && SkipWhitespace();
			}
		}
	}
}
