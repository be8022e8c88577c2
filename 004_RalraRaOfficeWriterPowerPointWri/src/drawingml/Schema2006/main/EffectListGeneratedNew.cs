/*
 * Reads and writes a DrawingML effect-list element that holds up to eight optional effect
 * children. The XmlReader constructor walks the element and offers each child element to
 * ElementBase.ProcessElement first. It stores children named blur, fillOverlay, glow, innerShdw,
 * outerShdw, prstShdw, reflection or softEdge in matching fields, which the Get/Set pairs expose.
 * WriteChildren writes the stored children back in that same fixed order under the DrawingML main
 * namespace, and CopyEffects builds a new instance by copying each field.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class EffectList : ElementBase, ICopyable2, IElementWriter
	{
		public EffectList () {}
		
		public EffectList(XmlReader reader) : base(reader)
		{
		
			// True when the previous pass already moved the reader forward with Skip, so the next
			// pass must not call Read and lose a node.
			bool innerLoopA = false;
			
			while (!reader.EOF)
			{
				if (!innerLoopA)
				{
					reader.Read ();
				}
				innerLoopA = false;
				if (reader.NodeType == XmlNodeType.Element)
				{
					// Children that the base class accepts are skipped whole; only the ones it
					// declines are matched by name below.
					innerLoopA = base.ProcessElement(reader);
					if (!innerLoopA)
					{
						// Names are compared without their namespace, and a repeated name
						// overwrites the earlier value, so only the last element of each kind is
						// kept. Elements with other names are not skipped, so the next Read moves
						// into their children.
						if (reader.LocalName == "blur")
						{
							// Each child is parsed from its own subtree reader, which is first
							// moved onto the child's start element.
							XmlReader oreader = reader.ReadSubtree();
							oreader.Read();
							blur = new RadiusEffect(oreader);
						}
						else if (reader.LocalName == "fillOverlay")
						{
							XmlReader oreader = reader.ReadSubtree();
							oreader.Read();
							fillOverlay = new BlendedFill(oreader);
						}
						else if (reader.LocalName == "glow")
						{
							XmlReader oreader = reader.ReadSubtree();
							oreader.Read();
							glow = new ColorChoice7(oreader);
						}
						else if (reader.LocalName == "innerShdw")
						{
							XmlReader oreader = reader.ReadSubtree();
							oreader.Read();
							innerShadow = new OuterShadow2(oreader);
						}
						else if (reader.LocalName == "outerShdw")
						{
							XmlReader oreader = reader.ReadSubtree();
							oreader.Read();
							outerShadow = new OuterShadowEffect(oreader);
						}
						else if (reader.LocalName == "prstShdw")
						{
							XmlReader oreader = reader.ReadSubtree();
							oreader.Read();
							presetShadow = new ColorChoice3(oreader);
						}
						else if (reader.LocalName == "reflection")
						{
							XmlReader oreader = reader.ReadSubtree();
							oreader.Read();
							reflection = new OuterShadow(oreader);
						}
						else if (reader.LocalName == "softEdge")
						{
							XmlReader oreader = reader.ReadSubtree();
							oreader.Read();
							softEdge = new BlurEffect(oreader);
						}
					}
					else
					{
						// Skip moves past the element and all its children, and the flag set above
						// stops the next pass from reading past the node Skip lands on.
						reader.Skip();
					}
				}
			}
		}

		#region boilerplate
		/// <summary>
		/// These hooks set no defaults for the eight effect fields.
		/// </summary>
		protected override void ResetState()
		{}
		
		protected override void InitializeState()
		{}

		protected override void ClearState()
		{}
		#endregion
		
		public RadiusEffect GetBlur()
		{
			return blur;
		}
		
		public void SetBlur(RadiusEffect A_0)
		{
			blur = A_0;
		}
		
		public BlendedFill GetFillOverlay()
		{
			return fillOverlay;
		}
		
		public void SetFillOverlay(BlendedFill A_0)
		{
			fillOverlay = A_0;
		}
		
		public ColorChoice7 GetGlow()
		{
			return glow;
		}
		
		public void SetGlow(ColorChoice7 A_0)
		{
			glow = A_0;
		}
		
		public OuterShadow2 GetInnerShadow()
		{
			return innerShadow;
		}
		
		public void SetInnerShadow(OuterShadow2 A_0)
		{
			innerShadow = A_0;
		}
		
		public OuterShadowEffect GetOuterShadow()
		{
			return outerShadow;
		}
		
		public void SetOuterShadow(OuterShadowEffect A_0)
		{
			outerShadow = A_0;
		}
		
		public ColorChoice3 GetPresetShadow()
		{
			return presetShadow;
		}
		
		public void SetPresetShadow(ColorChoice3 A_0)
		{
			presetShadow = A_0;
		}
		
		public OuterShadow GetReflection()
		{
			return reflection;
		}
		
		public void SetReflection(OuterShadow A_0)
		{
			reflection = A_0;
		}
		
		public BlurEffect GetSoftEdge()
		{
			return softEdge;
		}
		
		public void SetSoftEdge(BlurEffect A_0)
		{
			softEdge = A_0;
		}

		/// <summary>
		/// Both WriteElement overloads supply the DrawingML main namespace URI and forward to the
		/// overload that takes a namespace. The explicit IElementWriter methods only route
		/// interface calls to these public overrides.
		/// </summary>
		public override void WriteElement(TextWriter writer, string qName, WriteContext context, bool IsTextIn)
		{
			WriteElement (writer, qName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, IsTextIn);
		}
		void IElementWriter.WriteElement (TextWriter writer, string qName, WriteContext context, bool IsTextIn)
		{
			this.WriteElement (writer, qName, context, IsTextIn);
		}

		public override void WriteElement(TextWriter writer, string qName, WriteContext context)
		{
			WriteElement (writer, qName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		void IElementWriter.WriteElement (TextWriter writer, string qName, WriteContext context)
		{
			this.WriteElement (writer, qName, context);
		}

		public override void WriteAttributes(TextWriter writer)
		{
		}
		void IElementWriter.WriteAttributes(TextWriter writer)
		{
			this.WriteAttributes (writer);
		}
		
		#region special WriteChildren method
		/// <summary>
		/// Children are written in a fixed sequence that matches the parse order, so reordering
		/// these calls changes the order of elements in the output.
		/// </summary>
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			WriteBlur(writer, context);
			WriteFillOverlay(writer, context);
			WriteGlow(writer, context);
			WriteInnerShadow(writer, context);
			WriteOuterShadow(writer, context);
			WritePresetShadow(writer, context);
			WriteReflection(writer, context);
			WriteSoftEdge(writer, context);
		}
		void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
		{
			this.WriteChildren (writer, context);
		}
		#endregion
		
		#region Write Method Renameables
		
		/// <summary>
		/// The newline is written before the null check, so each of the eight write methods emits a
		/// line break even when its effect is absent; a list with no effects still produces eight
		/// newlines.
		/// </summary>
		public void WriteBlur(TextWriter writer, WriteContext context)
		{
			writer.Write ("\n");
			if (blur != null)
			{
				blur.Write (writer, "blur", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		
		public void WriteFillOverlay(TextWriter writer, WriteContext context)
		{
			writer.Write ("\n");
			if (fillOverlay != null)
			{
				fillOverlay.Write (writer, "fillOverlay", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		
		public void WriteGlow(TextWriter writer, WriteContext context)
		{
			writer.Write ("\n");
			if (glow != null)
			{
				glow.WriteQualifiedElement (writer, "glow", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		
		public void WriteInnerShadow(TextWriter writer, WriteContext context)
		{
			writer.Write ("\n");
			if (innerShadow != null)
			{
				innerShadow.WriteQualifiedElement (writer, "innerShdw", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		
		public void WriteOuterShadow(TextWriter writer, WriteContext context)
		{
			writer.Write ("\n");
			if (outerShadow != null)
			{
				outerShadow.WriteQualifiedElement (writer, "outerShdw", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		
		public void WritePresetShadow(TextWriter writer, WriteContext context)
		{
			writer.Write ("\n");
			if (presetShadow != null)
			{
				presetShadow.WriteQualifiedElement (writer, "prstShdw", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		
		public void WriteReflection(TextWriter writer, WriteContext context)
		{
			writer.Write ("\n");
			if (reflection != null)
			{
				reflection.Write (writer, "reflection", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		
		public void WriteSoftEdge(TextWriter writer, WriteContext context)
		{
			writer.Write ("\n");
			if (softEdge != null)
			{
				softEdge.Write (writer, "softEdge", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		#endregion
	   	
		
		/// <summary>
		/// A non-null field is copied with its own type's copy method, and a null field stays null.
		/// Only these eight fields are set, so anything held by ElementBase stays as the
		/// parameterless constructor leaves it.
		/// </summary>
		public EffectList CopyEffects()
		{
			EffectList obj = new EffectList();

			obj.blur = (blur == null) ? null : blur.Clone();
			obj.fillOverlay = (fillOverlay == null) ? null : fillOverlay.Clone();
			obj.glow = (glow == null) ? null : glow.Clone();
			obj.innerShadow = (innerShadow == null) ? null : innerShadow.Copy();
			obj.outerShadow = (outerShadow == null) ? null : outerShadow.CloneEffect();
			obj.presetShadow = (presetShadow == null) ? null : presetShadow.CloneCore();
			obj.reflection = (reflection == null) ? null : reflection.Clone();
			obj.softEdge = (softEdge == null) ? null : softEdge.Clone();
			
			return obj;
		}

		ICopyable2 ICopyable2.Copy()
		{
			return CopyEffects ();
		}
		public override ElementBase CloneElement()
		{
			return CopyEffects ();
		}
	}
}
