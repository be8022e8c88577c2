using System;
using System.Globalization;
using System.Xml;
using System.IO;
using WriteContext = RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;    

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// Represents an auto-numbered bullet element with 'type' and 'startAt' attributes.
	/// </summary>
	internal partial class AutoNumberBullet : ElementBase, IAutoNumberBullet, IElementWriter
	{
		/// <summary>
		/// Initializes a new instance of the AutoNumberBullet class.
		/// </summary>
		public AutoNumberBullet()
			: base()
		{
		}
		/// <summary>
		/// Initializes a new instance of the AutoNumberBullet class from the specified XmlReader.
		/// </summary>
		/// <param name="reader">The XmlReader to load from.</param>
		public AutoNumberBullet(XmlReader reader)
			: base(reader)
		{
			// An empty 'type' attribute is treated like a missing one, leaving bulletType at its
			// default and hasBulletType false.
			string attr = reader.GetAttribute("type", "");
			if (attr != null && attr.Length > 0)
			{
				bulletType = BulletType.Parse(attr);
				hasBulletType = true;
			}
			attr = reader.GetAttribute("startAt", "");
			if (attr != null && attr.Length > 0)
			{
				// startAt is parsed as a signed 32-bit integer; a value outside that range or
				// non-numeric throws during construction.
				startAt = System.Convert.ToInt32(attr, CultureInfo.InvariantCulture);
				hasStartAt = true;
			}
			XmlReader localReader = reader;
			bool readOk = false;
			while (!localReader.EOF)
			{
				if (!readOk)
					localReader.Read();
				readOk = false;
				if (localReader.NodeType != XmlNodeType.Element)
					continue;
				// The bullet has no child elements of its own, so only elements the base class
				// accepts are consumed and everything else is passed over.
				readOk = base.ProcessElement(localReader);
				if (readOk)
					localReader.Skip();
			}
		}

		/// <summary>
		/// Sets the default start number
		/// </summary>
		protected override void ResetState()
		{
			// One is the default start number; WriteAttributes compares against the same value to
			// decide whether 'startAt' can be omitted.
			startAt = System.Convert.ToInt32("1", CultureInfo.InvariantCulture);
		}

		protected override void InitializeState()
		{
		}

		protected override void ClearState()
		{
		}

		/// <summary>
		/// Writes the element to the specified TextWriter
		/// </summary>
		/// <param name="writer">The TextWriter to write this element to</param>
		/// <param name="elementName">The tag name to use for wrapping the current element</param>
		/// <param name="context">An object that gives the element insight to needed context used during serialization</param>
		/// <param name="declareNamespaces">A value indicating whether to ignore state for whether to write this element (i.e. use for 'required')</param>
		public override void WriteElement(TextWriter writer, string elementName, WriteContext context, bool declareNamespaces)
		{
			base.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context, bool isElementRequired)
		{
			((ElementBase)this).WriteElement(writer, elementName, context, isElementRequired);
		}

		/// <summary>
		/// Serializes the current object
		/// </summary>
		/// <param name="writer">The TextWriter to write output to</param>
		/// <param name="elementName">The tag name to use for wrapping the current element</param>
		/// <param name="context">An object that gives the element insight to needed context used during serialization</param>
		public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
		{
			base.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context)
		{
			((ElementBase)this).WriteElement(writer, elementName, context);
		}

		/// <summary>
		/// Writes any attributes for the current element to the specified TextWriter
		/// </summary>
		/// <param name="writer">The TextWriter to write to</param>
		public override void WriteAttributes(TextWriter writer)
		{
			// The 'type' attribute is always written, whether or not it was present when read.
			writer.Write(" type=\"");
			ElementBase.WriteValue(writer, bulletType);
			writer.Write("\"");
			// 'startAt' is left out only when it equals the default of 1 and was not read from
			// input, so an explicit startAt="1" is kept on write.
			if (startAt == System.Convert.ToInt32("1", CultureInfo.InvariantCulture) && !hasStartAt)
				return;
			writer.Write(" startAt=\"");
			ElementBase.WriteValue(writer, startAt);
			writer.Write("\"");
		}

		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(TextWriter writer)
		{
			((ElementBase)this).WriteAttributes(writer);
		}

		/// <summary>
		/// Writes any elements for the current element to the specified TextWriter
		/// </summary>
		/// <param name="writer">The TextWriter to write any elements for the element to</param>
		/// <param name="context">An object that gives the element insight to needed context used during serialization</param>
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
		}

		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
		{
			((ElementBase)this).WriteChildren(writer, context);
		}

		/// <summary>
		/// Initializes a new object that is a deep copy of the current instance
		/// </summary>
		/// <returns>Returns an AutoNumberBullet object that is a deep copy of the current instance</returns>
		new public AutoNumberBullet Clone()
		{
			AutoNumberBullet value = new AutoNumberBullet();
			value.bulletType = bulletType;
			value.hasBulletType = hasBulletType;
			// The has-flags are copied with the values so the clone makes the same choice about
			// writing 'startAt' as the original.
			value.startAt = startAt;
			value.hasStartAt = hasStartAt;
			return value;
		}

		IAutoNumberBullet IAutoNumberBullet.Clone2()
		{
			return this.Clone();
		}

		/// <summary>
		/// Initializes a new object that is a deep copy of the current instance
		/// </summary>
		/// <returns>Returns an AutoNumberBullet object that is a deep copy of the current instance</returns>
		public override ElementBase CloneElement()
		{
			return this.Clone();
		}
	}
}
