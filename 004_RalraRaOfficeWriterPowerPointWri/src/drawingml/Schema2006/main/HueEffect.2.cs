/*
 * Holds the hue and amt attributes of a DrawingML element, parsing them from an XmlReader and
 * writing them back as XML text. Hue is stored as an Int32 and amt as text. Each has a presence
 * flag that forces it to be written even when it equals its default. Reading, writing and
 * duplication follow the same pattern used for the other effect elements.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class HueEffect : RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase,ICopyable,RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
	{
		public HueEffect() : base ()
		{

		}

		public HueEffect(XmlReader reader) : base (reader)
		{

			string _val = reader.GetAttribute("hue","")  ;
			if (_val != null )
			{
				if (_val.Length > 0)
				{
					// Convert.ToInt32 throws FormatException for non-numeric text and
					// OverflowException beyond the Int32 range. Either exception escapes the
					// constructor.
					hue = System.Convert.ToInt32(_val, System.Globalization.CultureInfo.InvariantCulture) ;

					_ihue = true;
				}
			}

			_val = reader.GetAttribute("amt","");
			if(_val != null)
			{
				if(_val.Length > 0)
				{
					amt = System.Convert.ToString(_val, System.Globalization.CultureInfo.InvariantCulture) ;

					_iamt = true;
				}
			}


			// Skip() already advances the reader, so after a skipped element the loop leaves out
			// its own Read for one pass.
			bool __skipped = false;
			while(!reader.EOF)
			{
				if(__skipped == false)
				{
					reader.Read();
				}
				__skipped = false;

				if(reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					__skipped = ProcessElement(reader);
					if(__skipped)
					{
						reader.Skip();
					}
				}
			}


		}

		
		/// <summary>
		/// The defaults are hue 0 and amt "0%", which match the comparisons in WriteAttributes.
		/// </summary>
		protected  override void ResetState() 
		{
			hue = System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture) ;
			amt = System.Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture) ;

        }


		protected  override void InitializeState() 
		{
		}


		protected  override void ClearState() 
		{
		}


		/// <summary>
		/// Supplies the DrawingML 2006 main namespace URI, and WriteElementCore does the output.
		/// </summary>
		public override void WriteElement(TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext tracker, bool suppressnamespace)
		{
			WriteElementCore(writer,name,"http://schemas.openxmlformats.org/drawingml/2006/main",tracker,suppressnamespace);

		}

		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext tracker, bool suppressnamespace)
		{
			 ((RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase)this).WriteElement(writer,name,tracker,suppressnamespace);
		}

		public override void WriteElement(TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext tracker)
		{
			WriteElementCore(writer,name,"http://schemas.openxmlformats.org/drawingml/2006/main",tracker);

		}

		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext tracker)
		{
			 ((RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase)this).WriteElement(writer,name,tracker);
		}

		/// <summary>
		/// Hue is compared as an integer. A hue of 0 that was not read is omitted, while a hue of
		/// 120 is written as hue="120". Amt follows the same "0%" rule.
		/// </summary>
		public override void WriteAttributes(TextWriter writer)
		{
			if(hue != System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture) || _ihue)
			{
				writer . Write ( " hue=\"") ;
				WriteValue(writer,hue) ;
				writer . Write ( "\"") ;
			}
			if(amt != System.Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture) || _iamt)
			{
				writer . Write ( " amt=\"") ;
				WriteValue(writer,amt) ;
				writer . Write ( "\"") ;
			}
		}
		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(TextWriter writer)
		{
			 ((RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase)this).WriteAttributes(writer);
		}

		public override void WriteChildren(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext tracker)
		{
		}
		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext tracker)
		{
			 ((RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase)this).WriteChildren(writer,tracker);
		}

		/// <summary>
		/// Carries over both values and both flags, so the copy serialises the same way as the
		/// source.
		/// </summary>
		public HueEffect Duplicate()
		{
			HueEffect objectToBeCloned = new HueEffect();
			objectToBeCloned.hue = hue;
			objectToBeCloned._ihue = _ihue;
			objectToBeCloned.amt = amt;
			objectToBeCloned._iamt = _iamt;
			return objectToBeCloned;
		}

		ICopyable ICopyable.Clone()
		{
			return Duplicate();
		}

		public override RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase CloneElement()
		{
			return Duplicate();
		}
	}
}
