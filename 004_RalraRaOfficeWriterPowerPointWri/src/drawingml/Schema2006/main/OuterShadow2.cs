/*
 * Reads and writes a DrawingML outer-shadow element. The reader constructor takes the blurRad,
 * dist and dir attributes and one color child, and the write methods emit them back as XML text in
 * the drawingml main namespace. Each attribute keeps a value and a Specified flag, so a value read
 * as zero is still written out. The color lives in one of six fields, and colorKind records which
 * one the writer emits. Copy duplicates every field and copies each color object through that
 * object's own copy method.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	using System.IO;
	using System.Xml;
	using System;
	using System.Globalization;
	
	
	internal partial class OuterShadow2 : ElementBase, ICopyable, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
	{
		
		public OuterShadow2()
		{
		}
		
		public OuterShadow2(System.Xml.XmlReader reader) : 
				base(reader)
		{
			// An empty attribute is treated like a missing one and leaves both the field and its
			// flag untouched. A non-numeric value makes Convert throw FormatException, and a value
			// outside the Int64 range throws OverflowException.
			string value = reader.GetAttribute("blurRad", "");
			if ((value != null))
			{
				if ((0 < value.Length))
				{
					this.blurRadius = System.Convert.ToInt64(value, System.Globalization.CultureInfo.InvariantCulture);
					this.blurRadiusSpecified = true;
				}
			}
			value = reader.GetAttribute("dist", "");
			if ((value != null))
			{
				if ((0 < value.Length))
				{
					this.distance = System.Convert.ToInt64(value, System.Globalization.CultureInfo.InvariantCulture);
					this.distanceSpecified = true;
				}
			}
			value = reader.GetAttribute("dir", "");
			if ((value != null))
			{
				if ((0 < value.Length))
				{
					// Direction is parsed as Int32, so a value outside that narrower range throws
					// OverflowException even though blurRad and dist would accept it.
					this.direction = System.Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
					this.directionSpecified = true;
				}
			}
			// The loop walks every remaining node until EOF. handled records that Skip has already
			// moved the reader past an element, so the next pass must not call Read again or it
			// would step over a node.
			System.Xml.XmlReader current = reader;
			bool handled = false;
			for (
			; (current.EOF == false); 
			)
			{
				if ((handled == false))
				{
					current.Read();
				}
				handled = false;
				if ((current.NodeType == System.Xml.XmlNodeType.Element))
				{
					// The base class gets the first chance at each element. When it claims the
					// element, Skip jumps past the element's whole content.
					handled = this.ProcessElement(current);
					if (handled)
					{
						current.Skip();
					}
					else
					{
						// Unclaimed elements are matched by local name only, and unknown names are
						// passed over. If several color children appear, each one overwrites
						// colorKind, so the last one read is the one written, although the earlier
						// fields stay filled.
						if ((current.LocalName == "scrgbClr"))
						{
							// ReadSubtree bounds the child parser to this one element. The first
							// Read puts that parser on the element's start tag before the color
							// constructor receives it.
							System.Xml.XmlReader scrgbReader = current.ReadSubtree();
							scrgbReader.Read();
							this.scrgbColor = new SrgbColor2(scrgbReader);
							this.colorKind = ColorKind.ScrgbColor;
						}
						else
						{
							if ((current.LocalName == "srgbClr"))
							{
								System.Xml.XmlReader srgbReader = current.ReadSubtree();
								srgbReader.Read();
								this.srgbColor = new SrgbColor(srgbReader);
								this.colorKind = ColorKind.SrgbColor;
							}
							else
							{
								if ((current.LocalName == "hslClr"))
								{
									System.Xml.XmlReader hslReader = current.ReadSubtree();
									hslReader.Read();
									this.hslColor = new HslColor(hslReader);
									this.colorKind = ColorKind.HslColor;
								}
								else
								{
									if ((current.LocalName == "sysClr"))
									{
										System.Xml.XmlReader sysReader = current.ReadSubtree();
										sysReader.Read();
										this.sysColor = new ColorTransformSet(sysReader);
										this.colorKind = ColorKind.SysColor;
									}
									else
									{
										if ((current.LocalName == "schemeClr"))
										{
											System.Xml.XmlReader schemeReader = current.ReadSubtree();
											schemeReader.Read();
											this.schemeColor = new SchemeColor(schemeReader);
											this.colorKind = ColorKind.SchemeColor;
										}
										else
										{
											if ((current.LocalName == "prstClr"))
											{
												System.Xml.XmlReader presetReader = current.ReadSubtree();
												presetReader.Read();
												this.presetColor = new ColorTransformsElement(presetReader);
												this.colorKind = ColorKind.PresetColor;
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Zeroes the three numeric values. It leaves the Specified flags, the color fields and
		/// colorKind as they are.
		/// </summary>
		protected override void ResetState()
		{
			this.blurRadius = System.Convert.ToInt64("0", System.Globalization.CultureInfo.InvariantCulture);
			this.distance = System.Convert.ToInt64("0", System.Globalization.CultureInfo.InvariantCulture);
			this.direction = System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture);
		}
		
		protected override void InitializeState()
		{
		}
		
		protected override void ClearState()
		{
		}
		
		public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
		{
			// Both overloads pass the fixed drawingml main namespace URI to WriteElementCore. Only
			// this one forwards the declareNamespaces choice.
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
		
		public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		
		/// <summary>
		/// The explicit interface members forward to the public overrides, so callers through the
		/// interface get the same output.
		/// </summary>
		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteElement(writer, name, context);
		}
		
		/// <summary>
		/// An attribute is written when its value is nonzero or its flag is set. For example,
		/// dir="0" that was read from XML sets directionSpecified and is written back as dir="0",
		/// while a default-constructed object with direction 0 writes no dir attribute.
		/// </summary>
		public override void WriteAttributes(System.IO.TextWriter writer)
		{
			if (((this.blurRadius != System.Convert.ToInt64("0", System.Globalization.CultureInfo.InvariantCulture)) || this.blurRadiusSpecified))
			{
				writer.Write(" blurRad=\"");
				ElementBase.WriteValue(writer, this.blurRadius);
				writer.Write("\"");
			}
			if (((this.distance != System.Convert.ToInt64("0", System.Globalization.CultureInfo.InvariantCulture)) || this.distanceSpecified))
			{
				writer.Write(" dist=\"");
				ElementBase.WriteValue(writer, this.distance);
				writer.Write("\"");
			}
			if (((this.direction != System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture)) || this.directionSpecified))
			{
				writer.Write(" dir=\"");
				ElementBase.WriteValue(writer, this.direction);
				writer.Write("\"");
			}
		}
		
		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(System.IO.TextWriter writer)
		{
			this.WriteAttributes(writer);
		}
		
		/// <summary>
		/// All six writers are called in a fixed order, but each returns at once unless colorKind
		/// matches its own kind. As a result, at most one color element is emitted.
		/// </summary>
		public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteScrgbColor(writer, context);
			this.WriteSrgbColor(writer, context);
			this.WriteHslColor(writer, context);
			this.WriteSysColor(writer, context);
			this.WriteSchemeColor(writer, context);
			this.WritePresetColor(writer, context);
		}
		
		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteChildren(writer, context);
		}
		
		public void WriteScrgbColor(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.colorKind != ColorKind.ScrgbColor))
			{
				return;
			}
			// The newline is written before the null check. A matching kind with a null field
			// therefore produces the newline and no element.
			writer.Write("\n");
			if ((this.scrgbColor != null))
			{
				this.scrgbColor.Write(writer, "scrgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		
		public void WriteSrgbColor(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.colorKind != ColorKind.SrgbColor))
			{
				return;
			}
			writer.Write("\n");
			if ((this.srgbColor != null))
			{
				this.srgbColor.Write(writer, "srgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		
		public void WriteHslColor(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.colorKind != ColorKind.HslColor))
			{
				return;
			}
			writer.Write("\n");
			if ((this.hslColor != null))
			{
				this.hslColor.Write(writer, "hslClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		
		public void WriteSysColor(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.colorKind != ColorKind.SysColor))
			{
				return;
			}
			writer.Write("\n");
			if ((this.sysColor != null))
			{
				this.sysColor.Write(writer, "sysClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		
		public void WriteSchemeColor(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.colorKind != ColorKind.SchemeColor))
			{
				return;
			}
			writer.Write("\n");
			if ((this.schemeColor != null))
			{
				this.schemeColor.Write(writer, "schemeClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		
		public void WritePresetColor(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if ((this.colorKind != ColorKind.PresetColor))
			{
				return;
			}
			writer.Write("\n");
			if ((this.presetColor != null))
			{
				this.presetColor.Write(writer, "prstClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		
		/// <summary>
		/// Numbers, flags and colorKind are copied directly. Each non-null color object is
		/// duplicated through its own type's copy method, and a null color stays null in the copy.
		/// </summary>
		public OuterShadow2 Copy()
		{
			OuterShadow2 copy = new OuterShadow2();
			copy.blurRadius = this.blurRadius;
			copy.blurRadiusSpecified = this.blurRadiusSpecified;
			copy.scrgbColor = ((this.scrgbColor == null) ? null : this.scrgbColor.DeepCopy());
			copy.distance = this.distance;
			copy.distanceSpecified = this.distanceSpecified;
			copy.srgbColor = ((this.srgbColor == null) ? null : this.srgbColor.DeepCopy());
			copy.hslColor = ((this.hslColor == null) ? null : this.hslColor.DeepCopy());
			copy.sysColor = ((this.sysColor == null) ? null : this.sysColor.DeepClone());
			copy.schemeColor = ((this.schemeColor == null) ? null : this.schemeColor.Clone());
			copy.presetColor = ((this.presetColor == null) ? null : this.presetColor.DeepCopy());
			copy.direction = this.direction;
			copy.directionSpecified = this.directionSpecified;
			copy.colorKind = this.colorKind;
			return copy;
		}
		
		ICopyable ICopyable.Copy()
		{
			return this.Copy();
		}
		
		/// <summary>
		/// Base-class cloning goes through Copy, so it produces the same duplicate as a direct Copy
		/// call.
		/// </summary>
		public override ElementBase CloneElement()
		{
			return this.Copy();
		}
	}
}
