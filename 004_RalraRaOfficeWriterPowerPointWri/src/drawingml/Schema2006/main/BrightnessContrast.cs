/*
 * Holds the bright and contrast attribute values of a DrawingML element, read from an XmlReader
 * and written back as XML text. The reader constructor stores each non-empty attribute and sets a
 * matching presence flag, then passes later elements to ProcessElement. WriteAttributes combines
 * those flags with a "0%" default to decide which attributes appear. Duplicate copies the values
 * and flags, and both clone entry points return it.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class BrightnessContrast : RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase,ICopyable,RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
	{
		public BrightnessContrast() : base ()
		{

		}

		/// <summary>
		/// A missing (null) or empty attribute leaves its field and flag untouched.
		/// Convert.ToString on a string returns it unchanged, so bright="20000" is kept as the text
		/// "20000".
		/// </summary>
		public BrightnessContrast(XmlReader reader) : base (reader)
		{

			string _val = reader.GetAttribute("bright","")  ;
			if (_val != null )
			{
				if (_val.Length > 0)
				{
					bright = System.Convert.ToString(_val, System.Globalization.CultureInfo.InvariantCulture) ;

					_ibright = true;
				}
			}

			_val = reader.GetAttribute("contrast","");
			if(_val != null)
			{
				if(_val.Length > 0)
				{
					contrast = System.Convert.ToString(_val, System.Globalization.CultureInfo.InvariantCulture) ;

					_icontrast = true;
				}
			}


			// After ProcessElement returns true, reader.Skip() has already moved past that
			// element, so the next pass must not call Read again or the following node would be
			// lost. The loop stops only at the reader's EOF.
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
		/// Sets both fields to "0%", the value WriteAttributes treats as omittable. The presence
		/// flags are left as they are.
		/// </summary>
		protected  override void ResetState() 
		{
			bright = System.Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture) ;
			contrast = System.Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture) ;

		}


		protected  override void InitializeState() 
		{
		}


		protected  override void ClearState() 
		{
		}


		public override void WriteElement(TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer,name,"http://schemas.openxmlformats.org/drawingml/2006/main",context,declareNamespaces);

		}

		/// <summary>
		/// The cast to ElementBase still dispatches virtually, so the call reaches the public
		/// override above.
		/// </summary>
		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext tracker, bool suppressnamespace)
		{
			 ((RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase)this).WriteElement(writer,name,tracker,suppressnamespace);
		}

		public override void WriteElement(TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			WriteElementCore(writer,name,"http://schemas.openxmlformats.org/drawingml/2006/main",context);

		}

		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext tracker)
		{
			 ((RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase)this).WriteElement(writer,name,tracker);
		}

		/// <summary>
		/// An attribute is written when its value differs from "0%" or it was present in the input.
		/// For example, contrast "0%" with _icontrast false is left out, but bright "0%" read from
		/// XML is still written.
		/// </summary>
		public override void WriteAttributes(TextWriter writer)
		{
			if(bright != System.Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture) || _ibright)
			{
				writer . Write ( " bright=\"") ;
				WriteValue(writer,bright) ;
				writer . Write ( "\"") ;
			}
			if(contrast != System.Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture) || _icontrast)
			{
				writer . Write ( " contrast=\"") ;
				WriteValue(writer,contrast) ;
				writer . Write ( "\"") ;
			}
		}
		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(TextWriter writer)
		{
			 ((RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase)this).WriteAttributes(writer);
		}

		public override void WriteChildren(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
		}
		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext tracker)
		{
			 ((RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase)this).WriteChildren(writer,tracker);
		}

		/// <summary>
		/// Copies both presence flags as well as the values, so the copy emits exactly the same
		/// attributes as the source.
		/// </summary>
		public BrightnessContrast Duplicate()
		{
			BrightnessContrast objectToBeCloned = new BrightnessContrast();
			objectToBeCloned.bright = bright;
			objectToBeCloned._ibright = _ibright;
			objectToBeCloned.contrast = contrast;
			objectToBeCloned._icontrast = _icontrast;
			return objectToBeCloned;
		}

		ICopyable ICopyable.Copy()
		{
			return Duplicate();
		}

		public override RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase CloneElement()
		{
			return Duplicate();
		}
	}
}
