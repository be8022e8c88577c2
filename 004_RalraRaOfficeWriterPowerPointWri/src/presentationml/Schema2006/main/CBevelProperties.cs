/*
 * Reads and writes two PresentationML animation behavior elements, a set behavior and a color
 * animation behavior, as in-memory objects. Each reader constructor first takes the attributes it
 * knows and marks each one found with a has-flag. It then walks the remaining nodes, offers every
 * element to ElementBase.ProcessElement first, and builds child objects from cBhvr, tavLst, by,
 * from or to subtrees. Writing goes through WriteElementCore with the PresentationML namespace:
 * WriteAttributes emits only flagged attributes, and WriteChildren emits children in a fixed
 * order. CreateCopy rebuilds the same state in a new instance and serves CloneElement.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Globalization;
using System.Xml.Serialization;

using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using System.IO;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	internal partial class SetBehavior : ElementBase
	{
		public SetBehavior ()
		{

		}


		public SetBehavior (XmlReader reader) : base(reader)
		{
			string attributeValue = reader.GetAttribute("by", "");
			// A missing attribute or one that is present but empty leaves its has-flag false, so
			// WriteAttributes and CreateCopy both treat it as absent; by="" on input therefore
			// disappears on output.
			if (attributeValue != null && attributeValue.Length > 0)
			{
				// Convert.ToString on a string returns it unchanged, so by, from and to are kept
				// as raw text, while calcmode and valueType go through parsers.
				byValue = Convert.ToString(attributeValue, CultureInfo.InvariantCulture);
				hasBy = true;
			}
			attributeValue = reader.GetAttribute("from", "");
			if (attributeValue != null && attributeValue.Length > 0)
			{
				fromValue = Convert.ToString(attributeValue, CultureInfo.InvariantCulture);
				hasFrom = true;
			}
			attributeValue = reader.GetAttribute("to", "");
			if (attributeValue != null && attributeValue.Length > 0)
			{
				toValue = Convert.ToString(attributeValue, CultureInfo.InvariantCulture);
				hasTo = true;
			}
			attributeValue = reader.GetAttribute("calcmode", "");
			if (attributeValue != null && attributeValue.Length > 0)
			{
				// The flag is set only after Parse returns, so if the parser throws, hasCalcMode
				// stays false and the exception leaves the constructor.
				calcMode = CalcModeParser.Parse(attributeValue);
				hasCalcMode = true;
			}
			attributeValue = reader.GetAttribute("valueType", "");
			if (attributeValue != null && attributeValue.Length > 0)
			{
				valueType = ValueTypeParser.Parse(attributeValue);
				hasValueType = true;
			}

			XmlReader tempReader = null;
			bool more = false;

			// The more flag means the reader already sits on the next node: after Skip has moved
			// past a base-handled element, the next pass must not call Read, or that node would be
			// lost.
			while (!reader.EOF)
			{
				if (!more)
					reader.Read();
				more = false;

				// Only start elements are handled here. An element with an unmatched name is not
				// skipped, so later passes step into its descendants.
				if (reader.NodeType !=  XmlNodeType.Element) 
					continue;
				
				more = base.ProcessElement(reader);

				// elements handled by the base are skipped
				if (more)
				{
					reader.Skip();
					continue;
				}

				if (reader.LocalName == "cBhvr")
				{
					// ReadSubtree bounds the child reader to this element, and the extra Read
					// moves it from its initial state onto the element's start tag before the
					// child constructor sees it.
					tempReader = reader.ReadSubtree();
					tempReader.Read();
					// If cBhvr occurs more than once, each occurrence replaces the previous one,
					// so only the last one read is kept.
					commonBehavior = new AnimationBehavior(tempReader);
				}
				else if (reader.LocalName == "tavLst")
				{
					tempReader = reader.ReadSubtree();
					tempReader.Read();
					tavList = new TimeAnimateValueList(tempReader);
				}
			}
		}

		protected override void ResetState()
		{
			// Only the presence flags are cleared. The stored values remain, but they are no
			// longer written or copied, because each use is gated on these flags.
			hasBy = false;
			hasFrom = false;
			hasTo = false;
			hasCalcMode = false;
			hasValueType = false;
		}

		protected override void InitializeState()
		{
			// Once this has run, commonBehavior is non-null, so WriteCommonBehavior emits a cBhvr
			// element even if none was read.
			commonBehavior = new AnimationBehavior();
		}

		protected override void ClearState()
		{
		}

		public override void WriteElement(TextWriter writer, string elementName, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
		{
			WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		public override void WriteAttributes(TextWriter writer)
		{
			// Each attribute is written as a space, its name and a quoted value from WriteValue,
			// in the fixed order by, from, to, calcmode, valueType, whatever order the input used.
			if (hasBy)
			{
				writer.Write(" by=\"");
				WriteValue(writer, byValue);
				writer.Write("\"");
			}
			if (hasFrom)
			{
				writer.Write(" from=\"");
				WriteValue(writer, fromValue);
				writer.Write("\"");
			}
			if (hasTo)
			{
				writer.Write(" to=\"");
				WriteValue(writer, toValue);
				writer.Write("\"");
			}
			if (hasCalcMode)
			{
				writer.Write(" calcmode=\"");
				WriteValue(writer, calcMode);
				writer.Write("\"");
			}
			if (hasValueType)
			{
				writer.Write(" valueType=\"");
				WriteValue(writer, valueType);
				writer.Write("\"");
			}
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			// Children always come out as cBhvr then tavLst, regardless of the order in which they
			// were read.
			WriteCommonBehavior(writer, context);
			WriteTavList(writer, context);
		}

		public void WriteCommonBehavior(TextWriter writer, WriteContext context)
		{
			// The newline is written even when the child is null, so a missing child still leaves
			// an empty line in the output.
			writer.Write("\n");
			if (commonBehavior != null)
			{
				commonBehavior.Write(writer, "cBhvr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WriteTavList(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (tavList != null)
			{
				tavList.Write(writer, "tavLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public SetBehavior CreateCopy()
		{
			// Attributes are copied only when flagged, so an unflagged value in the copy keeps the
			// new instance's default instead of the source's leftover value.
			SetBehavior result = new SetBehavior();
			if (hasBy)
			{
				result.hasBy = true;
				result.byValue = byValue;
			}
			if (hasFrom)
			{
				result.hasFrom = true;
				result.fromValue = fromValue;
			}
			if (hasTo)
			{
				result.hasTo = true;
				result.toValue = toValue;
			}
			if (hasCalcMode)
			{
				result.hasCalcMode = true;
				result.calcMode = calcMode;
			}
			if (hasValueType)
			{
				result.hasValueType = true;
				result.valueType = valueType;
			}
			// Children are copied through their own clone methods rather than shared, and a null
			// child stays null.
			result.commonBehavior = ((commonBehavior != null) ? commonBehavior.CloneBehavior() : null);
			result.tavList = ((tavList != null) ? tavList.CloneList() : null);
			return result;
		}

		public override ElementBase CloneElement()
		{
			return CreateCopy();
		}
	}

	internal partial class AnimateColorBehavior : ElementBase
	{
		public AnimateColorBehavior ()
		{

		}


		/// <summary>
		/// Here only clrSpc and dir are attributes; by, from and to arrive as child elements that
		/// carry color content, unlike the string attributes of SetBehavior.
		/// </summary>
		public AnimateColorBehavior (XmlReader reader) : base(reader)
		{
			string attributeValue = reader.GetAttribute("clrSpc", "");
			if (attributeValue != null && attributeValue.Length > 0)
			{
				clrSpc = ColorSpaceParser.Parse(attributeValue);
				hasClrSpc = true;
			}
			attributeValue = reader.GetAttribute("dir", "");
			if (attributeValue != null && attributeValue.Length > 0)
			{
				dir = ColorDirectionParser.Parse(attributeValue);
				hasDir = true;
			}

		    XmlReader tempReader = null;
			bool more = false;
			
			while (!reader.EOF)
			{
				if (!more)
					reader.Read();
				more = false;

				if (reader.NodeType !=  XmlNodeType.Element) 
					continue;
				
				more = base.ProcessElement(reader);

				// elements handled by the base are skipped
				if (more)
				{
					reader.Skip();
					continue;
				}

				if (reader.LocalName == "cBhvr")
				{
					tempReader = reader.ReadSubtree();
					tempReader.Read();
					commonBehavior = new AnimationBehavior(tempReader);
				}
				else if (reader.LocalName == "by")
				{
					tempReader = reader.ReadSubtree();
					tempReader.Read();
					// The by child becomes a ColorTransform, while from and to become drawingml
					// ColorChoice2 objects.
					byValue = new ColorTransform(tempReader);
				}
				else if (reader.LocalName == "from")
				{
					tempReader = reader.ReadSubtree();
					tempReader.Read();
					fromEffect = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2(tempReader);
				}
				else if (reader.LocalName == "to")
				{
					tempReader = reader.ReadSubtree();
					tempReader.Read();
					toEffect = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2(tempReader);
				}
			}
		}

		protected override void ResetState()
		{
			// Only the two flags are cleared, so the clrSpc and dir values stay in place but are
			// neither written nor copied afterwards.
			hasClrSpc = false;
			hasDir = false;
		}

		protected override void InitializeState()
		{
			commonBehavior = new AnimationBehavior();
		}

		protected override void ClearState()
		{
		}

		public override void WriteElement(TextWriter writer, string elementName, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
		{
			WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		public override void WriteAttributes(TextWriter writer)
		{
			if (hasClrSpc)
			{
				writer.Write(" clrSpc=\"");
				WriteValue(writer, clrSpc);
				writer.Write("\"");
			}
			if (hasDir)
			{
				writer.Write(" dir=\"");
				WriteValue(writer, dir);
				writer.Write("\"");
			}
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			// The fixed output order is cBhvr, by, from, to, and each step writes its newline even
			// when its child is null.
			WriteCommonBehavior(writer, context);
			WriteByValue(writer, context);
			WriteFromEffect(writer, context);
			WriteToEffect(writer, context);
		}

		public void WriteCommonBehavior(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (commonBehavior != null)
			{
				commonBehavior.Write(writer, "cBhvr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WriteByValue(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (byValue != null)
			{
				byValue.Write(writer, "by", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WriteFromEffect(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (fromEffect != null)
			{
				// The drawingml ColorChoice2 is written under the element name from with the
				// PresentationML namespace string.
				fromEffect.Write(writer, "from", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WriteToEffect(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (toEffect != null)
			{
				toEffect.Write(writer, "to", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public AnimateColorBehavior CreateCopy()
		{
			AnimateColorBehavior result = new AnimateColorBehavior();
			if (hasClrSpc)
			{
				result.hasClrSpc = true;
				result.clrSpc = clrSpc;
			}
			if (hasDir)
			{
				result.hasDir = true;
				result.dir = dir;
			}
			result.commonBehavior = ((commonBehavior != null) ? commonBehavior.CloneBehavior() : null);
			result.byValue = ((byValue != null) ? byValue.CloneColor() : null);
			// CloneElement is declared to return ElementBase, so the result is cast back to
			// ColorChoice2. The cast throws InvalidCastException if the override returns another
			// type.
			result.fromEffect = ((fromEffect != null) ? (RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2)fromEffect.CloneElement() : null);
			result.toEffect = ((toEffect != null) ? (RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2)toEffect.CloneElement() : null);
			return result;
		}

		public override ElementBase CloneElement()
		{
			// Returns a new AnimateColorBehavior built by CreateCopy, typed as ElementBase for
			// callers that clone through the base class.
			return CreateCopy();
		}
	}
}
