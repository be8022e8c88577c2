/*
 * Reads a DrawingML colour choice from XML and writes it back, keeping one colour alternative
 * active. The XmlReader constructor walks the child elements, hands each known colour element to
 * its own type through a subtree reader, and records which alternative was seen in colorKind. On
 * output, WriteChildren calls one writer per alternative, and each writer emits only when
 * colorKind names it. DeepCopy copies every stored alternative together with colorKind, and the
 * Duplicate and CloneElement methods all return that copy.
 */
using System.Linq;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using System.Xml;
using System.IO;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class ColorChoice : ElementBase,IBlipFill,IFillProperties,IElementWriter
	{
		public ColorChoice()
		{

		}

		public ColorChoice(XmlReader rdr) : base(rdr)
		{
			// Set when XmlReader.Skip has already moved the reader to the next node, so the next
			// pass must not Read again or it would pass over a sibling element.
			bool skipReadPost = false;

			while (!rdr.EOF)
			{
				if (!skipReadPost)
				{
					rdr.Read();
				}
				skipReadPost = false;
				if (rdr.NodeType == XmlNodeType.Element)
				{
					// Elements the base class handles are skipped here, so this switch never sees
					// them.
					if (base.ProcessElement(rdr))
					{
						skipReadPost = true;
						rdr.Skip();

						continue;
					}

					// Each case sets colorKind, so if several colour elements appear, the last one
					// read decides what is written. Earlier alternatives stay stored in their
					// fields but are not output.
					switch (rdr.LocalName)
					{
						case "scrgbClr":
						{
							// The subtree reader is advanced once so the child type's constructor
							// starts on the colour element itself rather than before it.
							var scRgbReader = rdr.ReadSubtree();
							scRgbReader.Read();
							scRgbColor = new SrgbColor2(scRgbReader);
							colorKind = ColorKind.ScRgb;
							break;
						}

						case "srgbClr":
						{
							var sRgbReader = rdr.ReadSubtree();
							sRgbReader.Read();
							sRgbColor = new SrgbColor(sRgbReader);
							colorKind = ColorKind.SRgb;
							break;
						}

						case "hslClr":
						{
							var hslReader = rdr.ReadSubtree();
							hslReader.Read();
							hslColor = new HslColor(hslReader);
							colorKind = ColorKind.Hsl;
							break;
						}

						case "sysClr":
						{
							var sysReader = rdr.ReadSubtree();
							sysReader.Read();
							sysColor = new ColorTransformSet(sysReader);
							colorKind = ColorKind.Sys;
							break;
						}

						case "schemeClr":
						{
							var schemeReader = rdr.ReadSubtree();
							schemeReader.Read();
							schemeColor = new SchemeColor(schemeReader);
							colorKind = ColorKind.Scheme;
							break;
						}

						case "prstClr":
						{
							var presetReader = rdr.ReadSubtree();
							presetReader.Read();
							presetColor = new ColorTransformsElement(presetReader);
							colorKind = ColorKind.Preset;
							break;
						}

					}
				}
			}
		}
		protected override void ResetState()
		{
			
		}
		protected override void InitializeState()
		{
			
		}
		protected override void ClearState()
		{
			
		}
		
		/// <summary>
		/// Both WriteElement overloads pass the DrawingML 2006 main namespace to WriteElementCore.
		/// The explicit IElementWriter members below only forward to these public overrides.
		/// </summary>
		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
		void IElementWriter.WriteElement(System.IO.TextWriter writer, string name, WriteContext context, bool flag)
		{
			this.WriteElement(writer, name, context, flag);
		} 

		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		void IElementWriter.WriteElement(System.IO.TextWriter writer, string name, WriteContext context)
		{
			this.WriteElement(writer, name, context);
		} 
		public override void WriteAttributes(System.IO.TextWriter writer)
		{
		}
		void IElementWriter.WriteAttributes(System.IO.TextWriter writer)
		{
			this.WriteAttributes(writer);
		} 
		/// <summary>
		/// Calls all six writers in a fixed order, but only the one matching colorKind writes
		/// anything.
		/// </summary>
		public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
		{
			WriteScRgbColor(writer, context);
			WriteSRgbColor(writer, context);
			WriteHslColor(writer, context);
			WriteSysColor(writer, context);
			WriteSchemeColor(writer, context);
			WritePresetColor(writer, context);
		}
		void IElementWriter.WriteChildren(System.IO.TextWriter writer, WriteContext context)
		{
			this.WriteChildren(writer, context);
		} 
		public void WriteScRgbColor(System.IO.TextWriter writer, WriteContext context)
		{
			// The newline is written whenever the kind matches, even if scRgbColor is null, so a
			// matching kind with no stored colour produces only a line break.
			if (colorKind == ColorKind.ScRgb)
			{
				writer.Write("\n");
				if (scRgbColor != null)
				{
					scRgbColor.Write(writer, "scrgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}

		}

		public void WriteSRgbColor(System.IO.TextWriter writer, WriteContext context)
		{
			if (colorKind == ColorKind.SRgb)
			{
				writer.Write("\n");
				if (sRgbColor != null)
				{
					sRgbColor.Write(writer, "srgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}

		}

		public void WriteHslColor(System.IO.TextWriter writer, WriteContext context)
		{
			if (colorKind == ColorKind.Hsl)
			{
				writer.Write("\n");
				if (hslColor != null)
				{
					hslColor.Write(writer, "hslClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}

		}

		public void WriteSysColor(System.IO.TextWriter writer, WriteContext context)
		{
			if (colorKind == ColorKind.Sys)
			{
				writer.Write("\n");
				if (sysColor != null)
				{
					sysColor.Write(writer, "sysClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}

		}

		public void WriteSchemeColor(System.IO.TextWriter writer, WriteContext context)
		{
			if (colorKind == ColorKind.Scheme)
			{
				writer.Write("\n");
				if (schemeColor != null)
				{
					schemeColor.Write(writer, "schemeClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}

		}

		public void WritePresetColor(System.IO.TextWriter writer, WriteContext context)
		{
			if (colorKind == ColorKind.Preset)
			{
				writer.Write("\n");
				if (presetColor != null)
				{
					presetColor.Write(writer, "prstClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}

		}

		/// <summary>
		/// Copies every alternative, not only the active one, and then copies colorKind, so the
		/// copy writes the same element. Each child type copies itself through its own method:
		/// DeepCopy, DeepClone or Clone.
		/// </summary>
		public ColorChoice DeepCopy()
		{
		
			var dest = new ColorChoice();
			dest.scRgbColor = scRgbColor == null ? null : scRgbColor.DeepCopy();
			dest.sRgbColor = sRgbColor == null ? null : sRgbColor.DeepCopy();
			dest.hslColor = hslColor == null ? null : hslColor.DeepCopy();
			dest.sysColor = sysColor == null ? null : sysColor.DeepClone();
			dest.schemeColor = schemeColor == null ? null : schemeColor.Clone();
			dest.presetColor = presetColor == null ? null : presetColor.DeepCopy();
			dest.colorKind = colorKind;
			return dest;
		}

		
		/// <summary>
		/// Both interface Duplicate methods and CloneElement return a new ColorChoice from
		/// DeepCopy, never this instance.
		/// </summary>
		IBlipFill IBlipFill.Duplicate()
		{
			return DeepCopy();
		}
		
		IFillProperties IFillProperties.Duplicate()
		{
			return DeepCopy();
		}
		
		public override ElementBase CloneElement()
		{
			return DeepCopy();
		}
	} 
}
