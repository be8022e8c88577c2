/*
 * Models one stop of a DrawingML gradient: a pos attribute kept as a string, plus one color chosen
 * from six forms. The reader constructor records the position, then builds the matching typed
 * color object for each recognized color child and records its form in Kind. WriteChildren asks
 * all six color writers, and only the one matching Kind emits output. Clone duplicates the
 * position and each color through that color type's own copy method, and keeps the same Kind.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class GradientStop : ElementBase
	{
		public GradientStop()
		{
		}
		public GradientStop(System.Xml.XmlReader reader) : base(reader)
		{
			string attrVal;
			//parse attribute
			attrVal = reader.GetAttribute("pos", "");
			// Only a non-empty pos sets Position2 and PositionSet; otherwise both stay at their
			// defaults.
			if((null != attrVal))
			{
				if(attrVal.Length > 0)
				{
					this.Position2 = System.Convert.ToString(attrVal, System.Globalization.CultureInfo.InvariantCulture);
					PositionSet = true;
				}
			}
			//parse child elements
			System.Xml.XmlReader subtreeReader;
			bool bFoundChoice = false;
			while ( !reader.EOF)
			{
				if (!bFoundChoice)
				{
					reader.Read();
				}
				bFoundChoice = false;
				if (reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				// Elements claimed by ProcessElement are skipped whole and never reach the color
				// checks below.
				bFoundChoice = this.ProcessElement(reader);
				if (bFoundChoice)
				{
					reader.Skip();
					continue;
				}
				// Each color branch parses the element through a subtree reader and sets Kind. If
				// several color children appear, each later one overwrites Kind, so the last one
				// decides what gets written, while the value fields filled by earlier ones stay
				// set.
				if((reader.LocalName == "scrgbClr"))
				{
					subtreeReader = reader.ReadSubtree();
					// This first Read moves the subtree reader onto the color element itself
					// before the color constructor parses it.
					subtreeReader.Read();
					this.ScrgbValue = new SrgbColor2(subtreeReader);
					this.Kind = ColorKind.Scrgb;
					// bFoundChoice stays false here, so the next pass of the loop calls Read on
					// the outer reader.
					continue;
				}
				if((reader.LocalName == "srgbClr"))
				{
					subtreeReader = reader.ReadSubtree();
					subtreeReader.Read();
					this.SrgbValue = new ColorTransform(subtreeReader);
					this.Kind = ColorKind.Srgb;
					continue;
				}
				if((reader.LocalName == "hslClr"))
				{
					subtreeReader = reader.ReadSubtree();
					subtreeReader.Read();
					this.HslValue = new HslColorTransform(subtreeReader);
					this.Kind = ColorKind.Hsl;
					continue;
				}
				if((reader.LocalName == "sysClr"))
				{
					subtreeReader = reader.ReadSubtree();
					subtreeReader.Read();
					this.SysValue = new SystemColor(subtreeReader);
					this.Kind = ColorKind.Sys;
					continue;
				}
				if((reader.LocalName == "schemeClr"))
				{
					subtreeReader = reader.ReadSubtree();
					subtreeReader.Read();
					this.SchemeValue = new SchemeColor(subtreeReader);
					this.Kind = ColorKind.Scheme;
					continue;
				}
				if((reader.LocalName == "prstClr"))
				{
					subtreeReader = reader.ReadSubtree();
					subtreeReader.Read();
					this.PresetValue = new PresetColor(subtreeReader);
					this.Kind = ColorKind.Preset;
				}
			}
		}
		
		protected override void ResetState()
		{
		}
		
		protected override void InitializeState()
		{
			//No Op
		}
		
		protected override void ClearState()
		{
		}
		
		public override void WriteElement(System.IO.TextWriter writer, string elName, 
			WriteContext nsHelper, bool bIsRootEl)
		{
			base.WriteElementCore(writer, elName, "http://schemas.openxmlformats.org/drawingml/2006/main", nsHelper, bIsRootEl);
		}
		
		public override void WriteElement(System.IO.TextWriter writer, string elName, WriteContext nsHelper)
		{
			base.WriteElementCore(writer, elName, "http://schemas.openxmlformats.org/drawingml/2006/main", nsHelper);
		}
		
		public override void WriteAttributes(System.IO.TextWriter writer)
		{
			//write attribute
			writer.Write(" pos=\"");
			// pos is always written, even when PositionSet is false, using whatever Position2
			// currently holds.
			ElementBase.WriteValue(writer, this.Position2);
			writer.Write("\"");
		}
		
		public override void WriteChildren(System.IO.TextWriter writer, WriteContext nsHelper)
		{
			// Kind holds one value, so at most one of these six calls writes anything, and their
			// order does not change the output.
			WriteScrgbColor(writer, nsHelper);
			WriteSrgbColor(writer, nsHelper);
			WriteHslColor(writer, nsHelper);
			WriteSysColor(writer, nsHelper);
			WriteSchemeColor(writer, nsHelper);
			WritePresetColor(writer, nsHelper);
		}
		
		public void WriteScrgbColor(System.IO.TextWriter writer, WriteContext nsHelper)
		{
			if (this.Kind == ColorKind.Scrgb)
			{
				// The newline is written as soon as Kind matches, even if ScrgbValue is null,
				// which leaves an empty line with no element. The other five color writers behave
				// the same way.
				writer.Write("\n");
				if ((this.ScrgbValue != null))
				{
					this.ScrgbValue.Write(writer, "scrgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", nsHelper);
				}
			}
		}
		
		public void WriteSrgbColor(System.IO.TextWriter writer, WriteContext nsHelper)
		{
			if (this.Kind == ColorKind.Srgb)
			{
				writer.Write("\n");
				if ((this.SrgbValue != null))
				{
					this.SrgbValue.Write(writer, "srgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", nsHelper);
				}
			}
		}
		
		public void WriteSysColor(System.IO.TextWriter writer, WriteContext nsHelper)
		{
			if (this.Kind == ColorKind.Sys)
			{
				writer.Write("\n");
				if ((this.SysValue != null))
				{
					this.SysValue.Write(writer, "sysClr", "http://schemas.openxmlformats.org/drawingml/2006/main", nsHelper);
				}
			}
		}
		
		public void WriteHslColor(System.IO.TextWriter writer, WriteContext nsHelper)
		{
			if (this.Kind == ColorKind.Hsl)
			{
				writer.Write("\n");
				if ((this.HslValue != null))
				{
					this.HslValue.Write(writer, "hslClr", "http://schemas.openxmlformats.org/drawingml/2006/main", nsHelper);
				}
			}
		}
		
		public void WriteSchemeColor(System.IO.TextWriter writer, WriteContext nsHelper)
		{
			if (this.Kind == ColorKind.Scheme)
			{
				writer.Write("\n");
				if ((this.SchemeValue != null))
				{
					this.SchemeValue.Write(writer, "schemeClr", "http://schemas.openxmlformats.org/drawingml/2006/main", nsHelper);
				}
			}
		}
		
		public void WritePresetColor(System.IO.TextWriter writer, WriteContext nsHelper)
		{
			if (this.Kind == ColorKind.Preset)
			{
				writer.Write("\n");
				if ((this.PresetValue != null))
				{
					this.PresetValue.Write(writer, "prstClr", "http://schemas.openxmlformats.org/drawingml/2006/main", nsHelper);
				}
			}
		}
		
		public GradientStop Clone()
		{
			GradientStop copy = new GradientStop();
			copy.Position2 = Position2;
			copy.PositionSet = PositionSet;
			// Each color is copied with its own type's copy method, and null colors stay null in
			// the copy.
			copy.ScrgbValue = ScrgbValue != null ? ScrgbValue.CloneDeep() : null;
			copy.SrgbValue = SrgbValue != null ? SrgbValue.Clone() : null;
			copy.HslValue = HslValue != null ? HslValue.CloneTransform() : null;
			copy.SysValue = SysValue != null ? SysValue.DeepCopy() : null;
			copy.SchemeValue = SchemeValue != null ? SchemeValue.DeepCopy() : null;
			copy.PresetValue = PresetValue != null ? PresetValue.DeepCopy() : null;
            // Kind is copied unchanged, so the copy writes the same color form as the original.
            copy.Kind = this.Kind;
			return copy;
		}
		
		public override ElementBase CloneElement()
		{
			return Clone();
		}
	}
}
