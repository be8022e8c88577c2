/*
 * Stores text language settings: the characters not allowed at the start of a line, those not
 * allowed at the end, and a language tag. All three are unprefixed attributes, and no child
 * content is kept. The reader constructor fills each value and its has flag when the attribute is
 * present and non-empty. The writer and CloneSettings turn those fields back into attributes and
 * copies, but treat the two character lists and the language differently.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	using System;
	using System.Xml;
	using System.IO;
	using System.Globalization;
	using RalraRa.OfficeWriter.PowerPointWriter.Parser;

	internal partial class TextLanguageSettings : ElementBase
	{
		public TextLanguageSettings()
		{
		}
		public TextLanguageSettings(XmlReader reader) : base(reader)
		{
			bool done;
			XmlReader sub;
			String s;
			// The attribute names invalStChars and invalEndChars map onto invalidStartChars and
			// invalidEndChars; an empty value is treated as missing and leaves the flag false.
			s = reader.GetAttribute("invalStChars", "");
			if (s != null && s.Length > 0)
			{
				this.invalidStartChars = System.Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture);
				this.hasInvalidStartChars = true;
			}
			s = reader.GetAttribute("invalEndChars", "");
			if (s != null && s.Length > 0)
			{
				this.invalidEndChars = System.Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture);
				this.hasInvalidEndChars = true;
			}
			s = reader.GetAttribute("lang", "");
			if (s != null && s.Length > 0)
			{
				this.language = System.Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture);
				this.hasLanguage = true;
			}
			sub = reader;
			done = false;
			while (!sub.EOF)
			{
				if (!done)
				{
					sub.Read();
				}
				done = false;
				if (sub.NodeType == XmlNodeType.Element)
				{
					done = this.ProcessElement(sub);
					if (done)
					{
						sub.Skip();
					}
				}
			}
		}
		protected override void ResetState()
		{
			// Only hasLanguage is cleared here; the two character-list flags and all stored values
			// are left as they are.
			this.hasLanguage = false;
		}
		protected override void InitializeState()
		{
		}
		protected override void ClearState()
		{
		}
		public override void WriteElement(TextWriter sw, string name, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(sw, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}
		public override void WriteElement(TextWriter sw, string name, WriteContext context)
		{
			this.WriteElementCore(sw, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
		public override void WriteAttributes(TextWriter sw)
		{
			// invalStChars and invalEndChars are written on every call without looking at their
			// has flags, while lang is written only when hasLanguage is set.
			// ElementBase.WriteValue receives whatever the two fields hold, including values that
			// were never read.
			sw.Write(" invalStChars=\"");
			ElementBase.WriteValue(sw, this.invalidStartChars);
			sw.Write("\"");
			sw.Write(" invalEndChars=\"");
			ElementBase.WriteValue(sw, this.invalidEndChars);
			sw.Write("\"");
			if (this.hasLanguage)
			{
				sw.Write(" lang=\"");
				ElementBase.WriteValue(sw, this.language);
				sw.Write("\"");
			}
		}
		public override void WriteChildren(TextWriter sw, WriteContext context)
		{
		}
		public TextLanguageSettings CloneSettings()
		{
			TextLanguageSettings copy;
			copy = new TextLanguageSettings();
			// Both character-list values and flags are copied as they are, while language is
			// copied only when its flag is set; otherwise it stays at the new object's default.
			copy.invalidStartChars = this.invalidStartChars;
			copy.hasInvalidStartChars = this.hasInvalidStartChars;
			copy.invalidEndChars = this.invalidEndChars;
			copy.hasInvalidEndChars = this.hasInvalidEndChars;
			if (this.hasLanguage)
			{
				copy.hasLanguage = true;
				copy.language = this.language;
			}
			return copy;
		}
		public override ElementBase CloneElement()
		{
			return this.CloneSettings();
		}
	}
}
