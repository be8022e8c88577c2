/*
 * Reads and writes a DrawingML adjust-handle list and its XY handle elements in the
 * drawingml/2006/main namespace. AdjustHandleList reads ahXY and ahPolar children into two typed
 * choice lists, both built on the one bxy list, and writes them back by walking bxy in order. Each
 * entry is named through the choices registered in ClearState. AdjustHandleXY keeps six optional
 * attributes as strings, each paired with a flag that records whether a non-empty value was read,
 * plus one pos child held in byl. Both classes copy themselves through CloneElement.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;

using RalraRa.OfficeWriter.PowerPointWriter.Parser;

using RalraRa.OfficeWriter.PowerPointWriter;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	///Upon load, Deserializes xml to objects
	/// </summary>
	internal partial class AdjustHandleList : ElementBase
	{
		public AdjustHandleList() : base() {}
		public AdjustHandleList(System.Xml.XmlReader reader) : base(reader)
		{
			// The flag tracks whether the last element was consumed by reader.Skip(), which
			// already leaves the reader on the next node; reading again in that case would step
			// over a sibling.
			bool wasExtensionAdded = false;
			while( !reader.EOF) {
				if( !wasExtensionAdded)
					reader.Read();
				wasExtensionAdded = false;
				if( reader.NodeType != System.Xml.XmlNodeType.Element)
					continue;
				// ProcessElement gets the first chance at every element; only when it returns
				// false are ahXY and ahPolar matched by local name, and any other element is
				// passed over.
				wasExtensionAdded = ProcessElement( reader);
				if( wasExtensionAdded)
					reader.Skip();
				else if( reader.LocalName == "ahXY")
				{
					// The choice list is created here only if ClearState has not already set it
					// up; it is built on the same bxy list that WriteChoices walks.
					if( bxz == null) bxz = new ChoiceList<AdjustHandleXY, ElementBase>(bxy);
					System.Xml.XmlReader subReader = reader.ReadSubtree();
					// This Read moves the sub-reader onto the ahXY element itself, so the
					// AdjustHandleXY constructor can read its attributes with GetAttribute at
					// once.
					subReader.Read();
					bxz.Add( new AdjustHandleXY( subReader));
				}
				else if( reader.LocalName == "ahPolar")
				{
					if( bya == null) bya = new ChoiceList<PolarAdjustHandle, ElementBase>(bxy);
					System.Xml.XmlReader subReader = reader.ReadSubtree();
					subReader.Read();
					bya.Add( new PolarAdjustHandle( subReader));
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
			// A fresh bxy is shared by both choice lists. Registering both types under
			// "ChoiceList0" maps AdjustHandleXY to "ahXY" and PolarAdjustHandle to "ahPolar",
			// which GetElementName looks up on write.
			bxy = new System.Collections.Generic.List<ElementBase>();
			bxz = new ChoiceList<AdjustHandleXY, ElementBase>(bxy);
			RegisterChoice( "ChoiceList0", typeof( AdjustHandleXY), "ahXY");
			bya = new ChoiceList<PolarAdjustHandle, ElementBase>(bxy);
			RegisterChoice( "ChoiceList0", typeof( PolarAdjustHandle), "ahPolar");
		}

		// overriden with call to rootElementName and Namespace variables value
		public override void WriteElement( System.IO.TextWriter writer, string baseNodeName, WriteContext documentNamespaces, bool writeBaseNode)
		{
			WriteElementCore( writer, baseNodeName, "http://schemas.openxmlformats.org/drawingml/2006/main", documentNamespaces, writeBaseNode);
		}

		
		public override void WriteElement( System.IO.TextWriter writer, string element, WriteContext documentNamespaces)
		{
			WriteElementCore( writer, element, "http://schemas.openxmlformats.org/drawingml/2006/main", documentNamespaces);
		}
		
		
		public override void WriteAttributes( System.IO.TextWriter writer)
		{
		}
		
		
		public override void WriteChildren( System.IO.TextWriter writer, WriteContext documentNamespaces)
		{
			WriteChoices( writer, documentNamespaces);
		}
		

		public void WriteChoices( System.IO.TextWriter writer, WriteContext documentNamespaces)
		{
			if( bxy == null)
				return;
			foreach( ElementBase value in bxy)
			{
				// A newline is written before every entry, even a null one, which is then skipped.
				writer.Write( "\n");
				if( value != null)
				{
					// The element name comes from the runtime type, so each entry is written under
					// the tag it was registered with.
					value.Write( writer, GetElementName( "ChoiceList0", value.GetType()), "http://schemas.openxmlformats.org/drawingml/2006/main", documentNamespaces);
		
				}
			}
		}

		
		// create a new instance of this class that is a copy of this one
		public AdjustHandleList CloneChoices()
		{
			AdjustHandleList copy = new AdjustHandleList(); 
			foreach( ElementBase value in bxy)
			{
				// Entries go straight into copy.bxy rather than through the typed choice lists,
				// and written order follows bxy.
				copy.bxy.Add( value.ᜆ());
			}
			
			// byb is carried over unchanged, with no deep copy.
			copy.byb = byb;
			return copy;
		}

		public override ElementBase CloneElement()
		{
			return CloneChoices();
		}
	}
	
	/// <summary>
	///Upon load, Deserializes xml to objects, sets bool based on sent attributes
	/// </summary>
	internal partial class AdjustHandleXY : ElementBase
	{
	public AdjustHandleXY() : base() {}
	public AdjustHandleXY(System.Xml.XmlReader reader) : base(reader)
	{
		{
			// Each attribute block sets its value and flag only for a non-empty string; for
			// example minX="0" gives bye "0" and byf true, while minX="" or a missing minX leaves
			// byf false, so the attribute is left out on write.
			System.String value = reader.GetAttribute( "gdRefX", "");
			if( value != null)
			{
				if( value.Length > 0)
				{
					byc = System.Convert.ToString( value, CultureInfo.InvariantCulture);
					byd = true;
				}
			}
		}
		{
			System.String value = reader.GetAttribute( "minX", "");
			if( value != null)
			{
				if( value.Length > 0)
				{
					bye = System.Convert.ToString( value, CultureInfo.InvariantCulture);
					byf = true;
				}
			}
		}
		{
			System.String value = reader.GetAttribute( "maxX", "");
			if( value != null)
			{
				if( value.Length > 0)
				{
					byg = System.Convert.ToString( value, CultureInfo.InvariantCulture);
					byh = true;
				}
			}
		}
		{
			System.String value = reader.GetAttribute( "gdRefY", "");
			if( value != null)
			{
				if( value.Length > 0)
				{
					ᜃ = System.Convert.ToString( value, CultureInfo.InvariantCulture);
					byi = true;
				}
			}
		}
		{
			System.String value = reader.GetAttribute( "minY", "");
			if( value != null)
			{
				if( value.Length > 0)
				{
					ᜄ = System.Convert.ToString( value, CultureInfo.InvariantCulture);
					byj = true;
				}
			}
		}
		{
			System.String value = reader.GetAttribute( "maxY", "");
			if( value != null)
			{
				if( value.Length > 0)
				{
					ᜅ = System.Convert.ToString( value, CultureInfo.InvariantCulture);
					byk = true;
				}
			}
		}
		// The same read loop as in AdjustHandleList, but only "pos" is recognised; if pos appears
		// more than once, the last one replaces byl.
		System.Xml.XmlReader localReader = reader;
		bool wasExtensionAdded = false;
		while( !localReader.EOF) {
				if( !wasExtensionAdded)
					localReader.Read();
				wasExtensionAdded = false;
				if( localReader.NodeType != System.Xml.XmlNodeType.Element)
					continue;
				wasExtensionAdded = ProcessElement( localReader);
				if( wasExtensionAdded)
					localReader.Skip();
				else if( localReader.LocalName == "pos")
				{
					System.Xml.XmlReader subReader = localReader.ReadSubtree();
					subReader.Read();
					byl = new PositionElement( subReader);
				}
			}
	}
	
	
	/// <summary>
	/// Clearing every flag means no attribute is written until parsing or a copy sets it again.
	/// </summary>
	protected override void ResetState()
	{
		byd = false;
		byf = false;
		byh = false;
		byi = false;
		byj = false;
		byk = false;
	}
	
	
	protected override void InitializeState()
	{
		// byl starts as an empty PositionElement, so a handle without a pos child still writes
		// one.
		byl = new PositionElement();
	}
	
	protected override void ClearState()
	{
	}
	
	
	// overriden with call to rootElementName and Namespace variables value
	public override void WriteElement( System.IO.TextWriter writer, string baseNodeName, WriteContext documentNamespaces, bool writeBaseNode)
	{
		WriteElementCore( writer, baseNodeName, "http://schemas.openxmlformats.org/drawingml/2006/main", documentNamespaces, writeBaseNode);
	}

	
	public override void WriteElement( System.IO.TextWriter writer, string element, WriteContext documentNamespaces)
	{
		WriteElementCore( writer, element, "http://schemas.openxmlformats.org/drawingml/2006/main", documentNamespaces);
	}
	
	
	public override void WriteAttributes( System.IO.TextWriter writer)
	{
		// output attributes in the proper order
		if( byd){ writer.Write( " gdRefX=\""); ElementBase.WriteValue( writer, byc);writer.Write( "\"");}
		// Attributes are written in a fixed order, X group then Y group, and only those whose flag
		// is set.
		if( byf){ writer.Write( " minX=\""); ElementBase.WriteValue( writer, bye);writer.Write( "\"");}
		if( byh){ writer.Write( " maxX=\""); ElementBase.WriteValue( writer, byg);writer.Write( "\"");}
		if( byi){ writer.Write( " gdRefY=\""); ElementBase.WriteValue( writer, ᜃ);writer.Write( "\"");}
		if( byj){ writer.Write( " minY=\""); ElementBase.WriteValue( writer, ᜄ);writer.Write( "\"");}
		if( byk){ writer.Write( " maxY=\""); ElementBase.WriteValue( writer, ᜅ);writer.Write( "\"");}
	}


	public override void WriteChildren( System.IO.TextWriter writer, WriteContext documentNamespaces)
	{
		WriteChildElements( writer, documentNamespaces);
	}
	

	public void WriteChildElements( System.IO.TextWriter writer, WriteContext documentNamespaces)
	{
		// The newline is written even when byl is null and nothing follows it.
		writer.Write( "\n");
		if( byl != null)
		{
			byl.ᜁ( writer, "pos", "http://schemas.openxmlformats.org/drawingml/2006/main", documentNamespaces);

		}
	}

	
	// create a new instance of this class that is a copy of this one
	public AdjustHandleXY CloneHandle()
	{
		AdjustHandleXY copy = new AdjustHandleXY();
		// Only flagged values are copied; unflagged ones keep the new instance's defaults, so the
		// copy writes the same attribute set.
		if( byd)
		{
			copy.byd = true;
			copy.byc = byc;
		}
		if( byf)
		{
			copy.byf = true;
			copy.bye = bye;
		}
		if( byh)
		{
			copy.byh = true;
			copy.byg = byg;
		}
		if( byi)
		{
			copy.byi = true;
			copy.ᜃ = ᜃ;
		}
		if( byj)
		{
			copy.byj = true;
			copy.ᜄ = ᜄ;
		}
		if( byk)
		{
			copy.byk = true;
			copy.ᜅ = ᜅ;
		}
		// byl is copied with fug() and not shared, and a null byl stays null in the copy.
		copy.byl = (byl != null)?byl.fug():null; 
		
		return copy;
	}

	public override ElementBase CloneElement()
	{
		return CloneHandle();
	}
    }
}
