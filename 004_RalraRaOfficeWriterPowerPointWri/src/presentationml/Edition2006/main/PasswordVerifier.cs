/*
 * Carries the four attributes of a password verifier element: an algorithm name, a hash value, a
 * salt value and an unsigned spin count, with no child elements kept. Each attribute has a has
 * flag that is set only when the attribute was present and non-empty on input. WriteAttributes and
 * CloneSettings both emit or copy an attribute only when its flag is set, so an attribute absent
 * on read stays absent on write and in copies. ResetState clears all four flags.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	using System;
	using System.Xml;
	using System.IO;
	using System.Globalization;
	using RalraRa.OfficeWriter.PowerPointWriter.Parser;

	internal partial class PasswordVerifier : ElementBase
	{
		public PasswordVerifier()
		{
		}
		public PasswordVerifier(XmlReader reader) : base(reader)
		{
			bool done;
			XmlReader sub;
			String s;
			// Attributes are looked up with an empty namespace URI, which matches unprefixed
			// attributes; an empty string counts as absent.
			s = reader.GetAttribute("algorithmName", "");
			if (s != null && s.Length > 0)
			{
				this.algorithmName = System.Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture);
				this.hasAlgorithmName = true;
			}
			s = reader.GetAttribute("hashValue", "");
			if (s != null && s.Length > 0)
			{
				this.hashValue = System.Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture);
				this.hasHashValue = true;
			}
			s = reader.GetAttribute("saltValue", "");
			if (s != null && s.Length > 0)
			{
				this.saltValue = System.Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture);
				this.hasSaltValue = true;
			}
			s = reader.GetAttribute("spinValue", "");
			if (s != null && s.Length > 0)
			{
				// Convert.ToUInt32 with the invariant culture throws FormatException for text such
				// as "abc" and OverflowException for "-1" or anything above 4294967295, so a bad
				// spinValue stops construction.
				this.spinValue = System.Convert.ToUInt32(s, System.Globalization.CultureInfo.InvariantCulture);
				this.hasSpinValue = true;
			}
			sub = reader;
			done = false;
			// No child elements are stored; elements that ProcessElement does not claim are read
			// through and dropped.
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
			// Only the flags are cleared and the stored values remain, but nothing is written or
			// cloned while its flag is false.
			this.hasAlgorithmName = false;
			this.hasHashValue = false;
			this.hasSaltValue = false;
			this.hasSpinValue = false;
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
		/// <summary>
		/// Attributes come out in a fixed order (algorithmName, hashValue, saltValue, spinValue),
		/// whatever order they had on input.
		/// </summary>
		public override void WriteAttributes(TextWriter sw)
		{
			if (this.hasAlgorithmName)
			{
				sw.Write(" algorithmName=\"");
				ElementBase.WriteValue(sw, this.algorithmName);
				sw.Write("\"");
			}
			if (this.hasHashValue)
			{
				sw.Write(" hashValue=\"");
				ElementBase.WriteValue(sw, this.hashValue);
				sw.Write("\"");
			}
			if (this.hasSaltValue)
			{
				sw.Write(" saltValue=\"");
				ElementBase.WriteValue(sw, this.saltValue);
				sw.Write("\"");
			}
			if (this.hasSpinValue)
			{
				sw.Write(" spinValue=\"");
				ElementBase.WriteValue(sw, this.spinValue);
				sw.Write("\"");
			}
		}
		public override void WriteChildren(TextWriter sw, WriteContext context)
		{
		}
		public PasswordVerifier CloneSettings()
		{
			PasswordVerifier copy;
			copy = new PasswordVerifier();
			if (this.hasAlgorithmName)
			{
				copy.hasAlgorithmName = true;
				copy.algorithmName = this.algorithmName;
			}
			if (this.hasHashValue)
			{
				copy.hasHashValue = true;
				copy.hashValue = this.hashValue;
			}
			if (this.hasSaltValue)
			{
				copy.hasSaltValue = true;
				copy.saltValue = this.saltValue;
			}
			if (this.hasSpinValue)
			{
				copy.hasSpinValue = true;
				copy.spinValue = this.spinValue;
			}
			return copy;
		}
		public override ElementBase CloneElement()
		{
			return this.CloneSettings();
		}
	}
}
