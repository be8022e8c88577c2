/*
 * Makes sure a table cell ends with a block element. The constructor gathers the consumption
 * controller of each paragraph in the cell. At write time, if no controller reports that its
 * paragraph was replaced with a block element, an empty paragraph is written through the last
 * controller. The element is then closed. Because the replaced flags are reset on each write, a
 * later write starts clean.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
	/// <summary> Makes sure a table cell ends with a block element, writing an empty paragraph if none was written</summary>
	internal class EnsureBlockElementBlock : XmlBlock
	{
		private List<ParagraphElementProperty.IParagraphConsumptionController> _controllers;

		public EnsureBlockElementBlock(DocumentPartProperties documentPartProperties, ElementProperties.TableCellElementProperty tableCellElementProperty)
			: base(documentPartProperties)
		{
			_controllers = new List<ParagraphElementProperty.IParagraphConsumptionController>();
			foreach (ParagraphElementProperty paragraph in tableCellElementProperty.Paragraphs)
			{
				_controllers.Add(paragraph.ConsumableParagraph.Controller);
			}
		}

		protected override bool PreProcessElement(XmlPreProcessingReader reader)
		{
			// This block is only added after preprocessing, so building it while preprocessing is
			// refused.
			throw new InvalidOperationException("EnsureBlockElement cannot be created during preprocess");
		}

		protected override void ProcessingRead(XmlProcessingReader reader)
		{
			// Consumes the single node this block stands for. The block has no content of its own
			// to read.
			reader.Read();
		}

		public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
		{
			bool replaced = false;
			foreach (ParagraphElementProperty.IParagraphConsumptionController controller in _controllers)
			{
				// The loop does not break at the first match, so every controller's flag is
				// cleared for the next write.
				if (controller.ReplacedWithBlockElement)
				{
					replaced = true;
					controller.ResetReplacedWithBlockElement();
				}
			}
			if (!replaced)
			{
				// The empty paragraph is written through the cell's last paragraph controller.
				_controllers[_controllers.Count - 1].WriteEmptyParagraph(writer);
			}
			// Closes the element that is currently open on the writer, after the optional empty
			// paragraph.
			writer.WriteEndElement();
		}

		public override void Rewrite(XmlWriter writer)
		{
			// Rewriting produces the same output as processing, with no binary data storage.
			ProcessingWrite(writer, null);
		}
	}
}
