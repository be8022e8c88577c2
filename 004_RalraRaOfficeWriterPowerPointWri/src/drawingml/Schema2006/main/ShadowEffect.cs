using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Globalization;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// Reader/writer definition for a shadow effect element.
	/// </summary>
	internal partial class ShadowEffect : ElementBase, ICopyable, IElementWriter
	{
		#region constructors
		/// <summary>
		/// Create an empty shadow effect.
		/// </summary>
		public ShadowEffect()
		{
		}

		/// <summary>
		/// Create a shadow effect and load it by reading the given XmlReader.
		/// </summary>
		/// <param name="reader">
		/// The XmlReader to load the shadow effect from. The
		/// XmlReader should be positioned at the start element for
		/// the corresponding type. <see cref="XmlReader" />
		/// </param>
		public ShadowEffect(XmlReader reader) : base(reader)
		{
			// All three attributes are read first, while the reader is still on the shadow start
			// element. GetAttribute only sees that element's attributes before the loop below
			// moves the reader.
			string attribute;

			//extract attribute for attribute blurRad

			attribute = reader.GetAttribute(@"blurRad", @"");
			// An empty attribute counts as absent, so the value keeps its default and the flag
			// stays false. A value that is not an integer makes Convert throw, which aborts the
			// constructor.
			if (attribute != null && attribute.Length > 0)
			{
				blurRadius = System.Convert.ToInt64(attribute, CultureInfo.InvariantCulture);
				hasBlurRadius = true;
			}

			//extract attribute for attribute dist

			attribute = reader.GetAttribute(@"dist", @"");
			if (attribute != null && attribute.Length > 0)
			{
				distance = System.Convert.ToInt64(attribute, CultureInfo.InvariantCulture);
				hasDistance = true;
			}

			//extract attribute for attribute dir

			attribute = reader.GetAttribute(@"dir", @"");
			if (attribute != null && attribute.Length > 0)
			{
				direction = System.Convert.ToInt32(attribute, CultureInfo.InvariantCulture);
				hasDirection = true;
			}


			XmlReader childReader;
			// Skip already leaves the reader on the next node. The flag suppresses the following
			// Read so that node is not passed over.
			bool skipped = false;

			while (!reader.EOF)
			{
				if (!skipped)
				{
					reader.Read();
				}
				skipped = false;

				if (reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}

				// The base class gets the first chance at each element. If it reports the element
				// as skipped, it is not checked against the color names.
				skipped = ProcessElement(reader);
				if (skipped)
				{
					reader.Skip();
					continue;
				}

				if (reader.LocalName == @"scrgbClr")
				{

					// The subtree reader is confined to this color element. The extra Read
					// positions it on the start element, where the color constructors expect to
					// begin.
					childReader = reader.ReadSubtree();
					childReader.Read();
					scrgbColor = new SrgbColor2(childReader);
					// If several color elements are present, the last one read sets colorKind.
					// Earlier ones stay in their fields but are never written.
					colorKind = ColorKind.ScRgb;
					continue;
				}
				else if (reader.LocalName == @"srgbClr")
				{

					childReader = reader.ReadSubtree();
					childReader.Read();
					srgbColor = new ColorTransform(childReader);
					colorKind = ColorKind.SRgb;
					continue;
				}
				else if (reader.LocalName == @"hslClr")
				{

					childReader = reader.ReadSubtree();
					childReader.Read();
					hslColor = new HslColorTransform(childReader);
					colorKind = ColorKind.Hsl;
					continue;
				}
				else if (reader.LocalName == @"sysClr")
				{

					childReader = reader.ReadSubtree();
					childReader.Read();
					sysColor = new SystemColor(childReader);
					colorKind = ColorKind.Sys;
					continue;
				}
				else if (reader.LocalName == @"schemeClr")
				{

					childReader = reader.ReadSubtree();
					childReader.Read();
					schemeColor = new SchemeColor(childReader);
					colorKind = ColorKind.Scheme;
					continue;
				}
				else if (reader.LocalName == @"prstClr")
				{

					childReader = reader.ReadSubtree();
					childReader.Read();
					presetColor = new PresetColor(childReader);
					colorKind = ColorKind.Preset;
					continue;
				}
			}
		}

		#endregion //constructors


		#region intialize/write/save

		protected override void ResetState()
		{



			// Only the values return to zero here. The has-flags are left as they are, so
			// WriteAttributes may still emit an attribute that was read.
			blurRadius = System.Convert.ToInt64(@"0", CultureInfo.InvariantCulture);


			distance = System.Convert.ToInt64(@"0", CultureInfo.InvariantCulture);


			direction = System.Convert.ToInt32(@"0", CultureInfo.InvariantCulture);

		}

		protected override void InitializeState()
		{

		}


		protected override void ClearState()
		{

		}

		#endregion //intialize/write/save


		#region Bind to XML

		/// <summary>
		/// Write the current properties as a xml element
		/// to the specified writer.
		/// </summary>
		/// <param name="writer">
		/// The Writer to write the shadow effect to.
		/// </param>
		/// <param name="nameOverride">
		/// An alternate element name to use.
		/// </param>
		override public void WriteElement(TextWriter writer, String nameOverride, WriteContext context, bool asRoot)
		{
			// Both overloads fill in the DrawingML 2006 main namespace before calling the base
			// writer.
			WriteElementCore(writer, nameOverride, @"http://schemas.openxmlformats.org/drawingml/2006/main", context, asRoot);
		}

		/// <summary>
		/// Write the current properties as a xml element
		/// to the specified writer.
		/// </summary>
		/// <param name="writer">
		/// The Writer to write the shadow effect to.
		/// </param>
		override public void WriteElement(TextWriter writer, String nameOverride, WriteContext context)
		{
			this.WriteElementCore(writer, nameOverride, @"http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		/// <summary>
		/// The explicit interface members forward to the public overrides, so both paths produce
		/// identical output.
		/// </summary>
		void IElementWriter.WriteElement(TextWriter writer, String nameOverride, WriteContext options)
		{
			WriteElement(writer, nameOverride, options);
		}



		/// <summary>
		/// Write the current properties as xml element attributes
		/// using the specified writer.
		/// </summary>
		/// <param name="writer">
		/// The Writer to use when actually writing the attributes.
		/// </param>
		override public void WriteAttributes(TextWriter writer)
		{
			// An attribute is written when its value is non-zero or when it was present on input.
			// For example, dir="0" read in sets hasDirection, so it is written back as dir="0". A
			// default zero that was never read is omitted.
			if (blurRadius != System.Convert.ToInt64(@"0", CultureInfo.InvariantCulture) || hasBlurRadius)
			{
				writer.Write(@" blurRad=""");
				ElementBase.WriteValue(writer, blurRadius);
				writer.Write(@"""");

			};

			if (distance != System.Convert.ToInt64(@"0", CultureInfo.InvariantCulture) || hasDistance)
			{
				writer.Write(@" dist=""");
				ElementBase.WriteValue(writer, distance);
				writer.Write(@"""");

			};

			if (direction != System.Convert.ToInt32(@"0", CultureInfo.InvariantCulture) || hasDirection)
			{
				writer.Write(@" dir=""");
				ElementBase.WriteValue(writer, direction);
				writer.Write(@"""");

			};

		}
		void IElementWriter.WriteAttributes(TextWriter writer)
		{
			WriteAttributes(writer);
		}
		/// <summary>
		/// Write the child elements for this type, if any.
		/// </summary>
		/// <param name="writer">
		/// The Writer to use when actually writing the child elements.
		/// </param>
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			// Each writer returns at once unless colorKind matches its own kind. At most one color
			// element is emitted, so the order of these calls only fixes that kind's position.
			this.WriteScrgbColor(writer, context);
			this.WriteSrgbColor(writer, context);
			this.WriteHslColor(writer, context);
			this.WriteSysColor(writer, context);
			this.WriteSchemeColor(writer, context);
			this.WritePresetColor(writer, context);
		}
		void IElementWriter.WriteChildren(TextWriter writer, WriteContext options)
		{
			WriteChildren(writer, options);
		}

		public void WriteScrgbColor(TextWriter writer, WriteContext options)
		{
			if (colorKind != ColorKind.ScRgb)
			{
				return;
			}
			// The newline comes before the null check. It is written whenever this kind is
			// selected, even if the color field is null.
			writer.Write("\n");
			if (scrgbColor != null)
			{
				scrgbColor.Write(writer, @"scrgbClr", @"http://schemas.openxmlformats.org/drawingml/2006/main", options);
			}
		}

		public void WriteSrgbColor(TextWriter writer, WriteContext options)
		{
			if (colorKind != ColorKind.SRgb)
			{
				return;
			}
			writer.Write("\n");
			if (srgbColor != null)
			{
				srgbColor.Write(writer, @"srgbClr", @"http://schemas.openxmlformats.org/drawingml/2006/main", options);
			}
		}

		public void WriteHslColor(TextWriter writer, WriteContext options)
		{
			if (colorKind != ColorKind.Hsl)
			{
				return;
			}
			writer.Write("\n");
			if (hslColor != null)
			{
				hslColor.Write(writer, @"hslClr", @"http://schemas.openxmlformats.org/drawingml/2006/main", options);
			}
		}

		public void WriteSysColor(TextWriter writer, WriteContext options)
		{
			if (colorKind != ColorKind.Sys)
			{
				return;
			}
			writer.Write("\n");
			if (sysColor != null)
			{
				sysColor.Write(writer, @"sysClr", @"http://schemas.openxmlformats.org/drawingml/2006/main", options);
			}
		}

		public void WriteSchemeColor(TextWriter writer, WriteContext options)
		{
			if (colorKind != ColorKind.Scheme)
			{
				return;
			}
			writer.Write("\n");
			if (schemeColor != null)
			{
				schemeColor.Write(writer, @"schemeClr", @"http://schemas.openxmlformats.org/drawingml/2006/main", options);
			}
		}

		public void WritePresetColor(TextWriter writer, WriteContext options)
		{
			if (colorKind != ColorKind.Preset)
			{
				return;
			}
			writer.Write("\n");
			if (presetColor != null)
			{
				presetColor.Write(writer, @"prstClr", @"http://schemas.openxmlformats.org/drawingml/2006/main", options);
			}
		}
		#endregion //Bind to XML

		#region Cloning

		/// <summary>
		/// Clone this type, creating a new instance and copying the properties there.
		/// </summary>
		/// <returns>
		/// The Newly created copy.
		/// </returns>
		public override ElementBase CloneElement()
		{
			return DeepCopy();
		}

		/// <summary>
		/// The interface clone and the base-class clone both return a full DeepCopy.
		/// </summary>
		ICopyable ICopyable.Copy()
		{
			return DeepCopy();
		}

		/// <summary>
		/// Provide a strongly typed clone method
		/// </summary>
		public ShadowEffect DeepCopy()
		{
			ShadowEffect copy = new ShadowEffect();

			// The has-flags are copied along with the values, so the copy writes exactly the same
			// attributes as this instance.
			copy.blurRadius = blurRadius;
			copy.hasBlurRadius = hasBlurRadius;
			copy.distance = distance;
			copy.hasDistance = hasDistance;
			copy.direction = direction;
			copy.hasDirection = hasDirection;

			// Every color field is copied, not just the active one, and each type uses its own
			// copy method.
			copy.scrgbColor = scrgbColor == null ? null : scrgbColor.CloneDeep();
			copy.srgbColor = srgbColor == null ? null : srgbColor.Clone();
			copy.hslColor = hslColor == null ? null : hslColor.CloneTransform();
			copy.sysColor = sysColor == null ? null : sysColor.DeepCopy();
			copy.schemeColor = schemeColor == null ? null : schemeColor.DeepCopy();
			copy.presetColor = presetColor == null ? null : presetColor.DeepCopy();

			// Copying colorKind makes the copy select and write the same color element as the
			// original.
			copy.colorKind = colorKind;
			return copy;
		}
		#endregion //Cloning
	}
}
