/*
 * Represents a DrawingML preset shadow effect: a preset value, optional distance and direction
 * attributes, and one colour child chosen among six forms. The reader constructor pulls the three
 * attributes off the start element before walking its children, stores the colour child in a field
 * and records its form in colorKind. The writer emits the attributes, then the child that
 * colorKind selects. The Specified flags set while parsing decide whether zero-valued attributes
 * are written back, and CloneCore copies values, flags and every colour field, so a copy
 * serialises the same way.
 */
using System;
using System.IO;
using System.Xml;
using System.Globalization;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class PresetShadowEffect : ElementBase, ICopyable, IElementWriter
	{
		// default constructor
		public PresetShadowEffect() {
		}

		// XML deserialization constructor - assumes reader is positioned at this element.
		public PresetShadowEffect(XmlReader xmlReader) : base (xmlReader)
		{
			// Attributes are read in the empty namespace before the loop below moves the reader
			// off the start element. A missing or empty prst leaves preset and presetSpecified
			// unchanged.
			string value = xmlReader.GetAttribute("prst","");
			if (value != null && value.Length > 0) {
				preset = PresetConverter.Parse(value);
				presetSpecified = true;
			}

			value = xmlReader.GetAttribute("dist","");
			if (value != null && value.Length > 0) {
				// Parsed with the invariant culture; a non-numeric or out-of-range value makes
				// Convert throw, and the constructor fails with it.
				distance = Convert.ToInt64(value, CultureInfo.InvariantCulture);
				distanceSpecified = true;
			}

			value = xmlReader.GetAttribute("dir","");
			if (value != null && value.Length > 0) {
				direction = Convert.ToInt32(value, CultureInfo.InvariantCulture);
				directionSpecified = true;
			}

			XmlReader reader = xmlReader;
			bool skipped = false;
			// Skipped is true only after Skip has advanced the reader, so the next pass must not
			// call Read again or it would jump over a node.
			while (!reader.EOF) {
				if (!skipped) {
					reader.Read();
				}
				skipped = false;
				if (reader.NodeType != XmlNodeType.Element) {
					continue;
				}
				skipped = ProcessElement(reader);
				if (skipped) {
					reader.Skip();
					continue;
				}

				// A recognised colour child is parsed from its own subtree reader. With more than
				// one colour child, colorKind follows the last, and earlier fields remain set but
				// are not written.
				if (reader.LocalName == "scrgbClr") {
					XmlReader scrgbClrReader = reader.ReadSubtree();
					scrgbClrReader.Read();
					this.scrgbColor = new SrgbColor2(scrgbClrReader);
					colorKind = ColorKind.Scrgb;
				}
				else if (reader.LocalName == "srgbClr") {
					XmlReader srgbClrReader = reader.ReadSubtree();
					srgbClrReader.Read();
					this.srgbColor = new SrgbColor(srgbClrReader);
					colorKind = ColorKind.Srgb;
				}
				else if (reader.LocalName == "hslClr") {
					XmlReader hslClrReader = reader.ReadSubtree();
					hslClrReader.Read();
					this.hslColor = new HslColor(hslClrReader);
					colorKind = ColorKind.Hsl;
				}
				else if (reader.LocalName == "sysClr") {
					XmlReader sysClrReader = reader.ReadSubtree();
					sysClrReader.Read();
					this.sysColor = new ColorTransformSet(sysClrReader);
					colorKind = ColorKind.Sys;
				}
				else if (reader.LocalName == "schemeClr") {
					XmlReader schemeClrReader = reader.ReadSubtree();
					schemeClrReader.Read();
					this.schemeColor = new SchemeColor(schemeClrReader);
					colorKind = ColorKind.Scheme;
				}
				else if (reader.LocalName == "prstClr") {
					XmlReader prstClrReader = reader.ReadSubtree();
					prstClrReader.Read();
					this.presetColor = new ColorTransformsElement(prstClrReader);
					colorKind = ColorKind.Prst;
				}
			}
		}

		/// <summary>
		/// Only distance and direction are zeroed; the Specified flags, preset and colour fields
		/// keep their values, so a value that came from input is still written after a reset, as 0.
		/// </summary>
		protected override void ResetState() {
            distance = 0;
            direction = 0;
		}

        protected override void InitializeState() {
        }

        protected override void ClearState() {
        }

		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces) {
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context) {
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

        #region IElementWriter
        void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context)
        {
            WriteElement(writer, name, context);
        }
        #endregion


		/// <summary>
		/// prst is written in every case, whether or not it was present on input.
		/// </summary>
		public override void WriteAttributes(TextWriter writer) {
			writer.Write(" prst=\"");
			ElementBase.WriteValue(writer, preset);
			writer.Write("\"");

			// dist is written when nonzero or when it came from input. For example, dist="0" on
			// input sets distanceSpecified and is written back as dist="0", while an unset
			// distance of 0 is omitted.
			if (distance != 0 || distanceSpecified) {
				writer.Write(" dist=\"");
				ElementBase.WriteValue(writer, distance);
				writer.Write("\"");
			}

			// Same rule for dir: an explicit 0 from input survives a round trip, a default 0 does
			// not appear.
			if (direction != 0 || directionSpecified) {
				writer.Write(" dir=\"");
				ElementBase.WriteValue(writer, direction);
				writer.Write("\"");
			}
		}

        #region IElementWriter
        void IElementWriter.WriteAttributes(TextWriter writer)
        {
            WriteAttributes(writer);
        }
        #endregion


		/// <summary>
		/// Each writer returns early unless colorKind names its form, so at most one colour child
		/// follows the attributes.
		/// </summary>
		public override void WriteChildren(TextWriter writer, WriteContext context) {
			WriteScrgb(writer, context);
			WriteSrgb(writer, context);
			WriteHsl(writer, context);
			WriteSys(writer, context);
			WriteScheme(writer, context);
			WritePrst(writer, context);
		}

        #region IElementWriter
        void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
        {
            WriteChildren(writer, context);
        }
        #endregion


		public void WriteScrgb(TextWriter writer, WriteContext context) {
			if (colorKind != ColorKind.Scrgb) {
				return;
			}
			// Written once the form matches, even when scrgbColor is null and nothing else
			// follows.
			writer.Write("\n");
			if (scrgbColor != null) {
				scrgbColor.Write(writer, "scrgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteSrgb(TextWriter writer, WriteContext context) {
			if (colorKind != ColorKind.Srgb) {
				return;
			}
			writer.Write("\n");
			if (srgbColor != null) {
				srgbColor.Write(writer, "srgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteHsl(TextWriter writer, WriteContext context) {
			if (colorKind != ColorKind.Hsl) {
				return;
			}
			writer.Write("\n");
			if (hslColor != null) {
				hslColor.Write(writer, "hslClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteSys(TextWriter writer, WriteContext context) {
			if (colorKind != ColorKind.Sys) {
				return;
			}
			writer.Write("\n");
			if (sysColor != null) {
				sysColor.Write(writer, "sysClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteScheme(TextWriter writer, WriteContext context) {
			if (colorKind != ColorKind.Scheme) {
				return;
			}
			writer.Write("\n");
			if (schemeColor != null) {
				schemeColor.Write(writer, "schemeClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WritePrst(TextWriter writer, WriteContext context) {
			if (colorKind != ColorKind.Prst) {
				return;
			}
			writer.Write("\n");
			if (presetColor != null) {
				presetColor.Write(writer, "prstClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		/// <summary>
		/// Values and their Specified flags are copied together, so the clone writes the same
		/// attributes. Each colour field is copied through its own method, and null stays null.
		/// </summary>
		public PresetShadowEffect CloneCore() {
			PresetShadowEffect copy;
			copy = new PresetShadowEffect();
			copy.preset = preset;
			copy.presetSpecified = presetSpecified;
			copy.distance = distance;
			copy.distanceSpecified = distanceSpecified;
			copy.direction = direction;
			copy.directionSpecified = directionSpecified;
			copy.scrgbColor = scrgbColor == null ? null : scrgbColor.DeepCopy();
			copy.srgbColor = srgbColor == null ? null : srgbColor.DeepCopy();
			copy.hslColor = hslColor == null ? null : hslColor.DeepCopy();
			copy.sysColor = sysColor == null ? null : sysColor.DeepClone();
			copy.schemeColor = schemeColor == null ? null : schemeColor.Clone();
			copy.presetColor = presetColor == null ? null : presetColor.DeepCopy();
			copy.colorKind = colorKind;
			return copy;
		}

        /// <summary>
        /// Both ICopyable.Copy and CloneElement return CloneCore's result.
        /// </summary>
        ICopyable ICopyable.Copy() {
			return CloneCore();
		}

		public override ElementBase CloneElement() {
			return CloneCore();
		}
	}
}
