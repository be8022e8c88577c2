/*
 * Reads a DrawingML gradient fill from XML and writes it back. The XmlReader constructor reads the
 * flip and rotWithShape attributes, then walks the child elements. It stores the stop list, the
 * tile rectangle and either a linear or a path shade, and records in shadeKind which shade was
 * read last. The has-flags record which attributes were present, so WriteAttributes writes back
 * only those. WriteChildren emits children in a fixed order that does not depend on the order they
 * were read. DeepCopy copies the flags, values, children and shadeKind.
 */
using System.Linq;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using System.Xml;
using System.IO;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class GradientFill : ElementBase,IBlipFill,IFillProperties,IElementWriter
	{
		public GradientFill()
		{

		}

		public GradientFill(XmlReader rdr) : base(rdr)
		{
			bool skipReadPost = false;
			string attval = "";
			// An attribute that is missing or empty leaves its has-flag false. For example,
			// flip="" is never parsed and is left out on write.
			if  ((attval = rdr.GetAttribute("flip", "")) != null)
			{
				if (attval.Length > 0)
				{
					flip = FlipModeParser.Parse(attval);
					hasFlip = true;
				}

			}

			if  ((attval = rdr.GetAttribute("rotWithShape", "")) != null)
			{
				if (attval.Length > 0)
				{
					rotWithShape = BooleanConverter.Parse(attval);
					hasRotWithShape = true;
				}

			}

			while (!rdr.EOF)
			{
				if (!skipReadPost)
				{
					rdr.Read();
				}
				skipReadPost = false;
				if (rdr.NodeType == XmlNodeType.Element)
				{
					// As in the other parsers, Skip already moves to the next node, so
					// skipReadPost stops the loop from calling Read a second time.
					if (base.ProcessElement(rdr))
					{
						skipReadPost = true;
						rdr.Skip();

						continue;
					}

					// Both "path" and "lin" set shadeKind, so only the shade read last is written,
					// although both fields may be filled.
					switch (rdr.LocalName)
					{
						case "path":
						{
							var pathReader = rdr.ReadSubtree();
							pathReader.Read();
							pathShade = new PathShade(pathReader);
							shadeKind = GradientShadeKind.Path;
							break;
						}

						case "tileRect":
						{
							var tileRectReader = rdr.ReadSubtree();
							tileRectReader.Read();
							tileRect = new FillRect(tileRectReader);
							break;
						}

						case "gsLst":
						{
							var stopsReader = rdr.ReadSubtree();
							stopsReader.Read();
							gradientStops = new GradientStopList(stopsReader);
							break;
						}

						case "lin":
						{
							var linearReader = rdr.ReadSubtree();
							linearReader.Read();
							linearShade = new LinearShade(linearReader);
							shadeKind = GradientShadeKind.Linear;
							break;
						}

					}
				}
			}
		}
		/// <summary>
		/// Clears only the presence flags. The flip and rotWithShape values stay stored, but
		/// WriteAttributes no longer writes them.
		/// </summary>
		protected override void ResetState()
		{
			hasFlip = false;
			hasRotWithShape = false;
		}
		protected override void InitializeState()
		{
			
		}
		protected override void ClearState()
		{
			
		}
		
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
		/// <summary>
		/// Each attribute is written as name="value" with a leading space, and only when its
		/// has-flag is set.
		/// </summary>
		public override void WriteAttributes(System.IO.TextWriter writer)
		{
			if (hasFlip)
		{
			writer.Write(" flip=\"");
			ElementBase.WriteValue(writer, flip);
			writer.Write("\"");

		}

		if (hasRotWithShape)
		{
			writer.Write(" rotWithShape=\"");
			ElementBase.WriteValue(writer, rotWithShape);
			writer.Write("\"");

		}
		}
		void IElementWriter.WriteAttributes(System.IO.TextWriter writer)
		{
			this.WriteAttributes(writer);
		} 
		/// <summary>
		/// Children are written in the order gsLst, then lin or path as chosen by shadeKind, then
		/// tileRect.
		/// </summary>
		public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
		{
			WriteGradientStops(writer, context);
			WriteLinear(writer, context);
			WritePath(writer, context);
			WriteTileRect(writer, context);
		}
		void IElementWriter.WriteChildren(System.IO.TextWriter writer, WriteContext context)
		{
			this.WriteChildren(writer, context);
		} 
		public void WriteGradientStops(System.IO.TextWriter writer, WriteContext context)
		{
			// Unlike the shade writers, this newline is written unconditionally, even when
			// gradientStops is null. WriteTileRect behaves the same way.
			writer.Write("\n");
			if (gradientStops != null)
			{
				gradientStops.Write(writer, "gsLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}

		}

		public void WriteLinear(System.IO.TextWriter writer, WriteContext context)
		{
			if (shadeKind == GradientShadeKind.Linear)
			{
				writer.Write("\n");
				if (linearShade != null)
				{
					linearShade.Write(writer, "lin", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}

		}

		public void WritePath(System.IO.TextWriter writer, WriteContext context)
		{
			if (shadeKind == GradientShadeKind.Path)
			{
				writer.Write("\n");
				if (pathShade != null)
				{
					pathShade.Write(writer, "path", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}

		}

		public void WriteTileRect(System.IO.TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (tileRect != null)
			{
				tileRect.Write(writer, "tileRect", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}

		}

		public GradientFill DeepCopy()
		{
		
			var dest = new GradientFill();
			// Attribute values are copied only when their flag is set. An unset flip stays at its
			// default in the copy.
			if (hasFlip) { dest.hasFlip = true; dest.flip = flip; }
			if (hasRotWithShape) { dest.hasRotWithShape = true; dest.rotWithShape = rotWithShape; }
			// Child objects are copied through their own copy methods, so the new fill shares no
			// child instances with this one.
			dest.gradientStops = gradientStops == null ? null : gradientStops.CopyStops();

			dest.linearShade = linearShade == null ? null : linearShade.CopyLinearShade();
			dest.pathShade = pathShade == null ? null : pathShade.CopyPathShade();
			dest.tileRect = tileRect == null ? null : tileRect.DeepCopy();
			dest.shadeKind = shadeKind;
			return dest;
		}

		
		/// <summary>
		/// The interface Duplicate methods and CloneElement all return a fresh GradientFill from
		/// DeepCopy.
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
