using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.IO;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// Connection properties of a connector shape: the connection shape locks (cxnSpLocks), the start (stCxn) and end (endCxn) connections and an extension list (extLst).
	/// </summary>
	internal partial class ConnectionProperties : ElementBase
	{
		/// <summary> constructor </summary>
		public ConnectionProperties ()
		{
		} // Constructor
		/// <summary> Constructor</summary>
		/// <param name="reader">reader positioned on this element</param>
		public ConnectionProperties (XmlReader reader):base (reader)
		{
			XmlReader  subReader;
			bool hit = false;
			// The loop runs until EOF instead of stopping at this element's end tag, so the reader
			// must span only this element, like the subtree readers handed to the children below.
			while (!reader.EOF)
			{
				// After Skip the reader already sits on the following node, and reading again
				// would drop it, so hit carries over one pass to suppress this Read.
				if(!hit)
				{
					reader.Read(); // Next element
				}
				hit = false;
				if(reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				// Elements the base class accepts are consumed here and never reach the name
				// checks below.
				hit = this.ProcessElement(reader);
				if(hit)
				{
					reader.Skip();
					continue;
				}
				// A repeated child replaces the earlier one, so only the last of each name is
				// kept.
				if(reader.LocalName == "cxnSpLocks")
				{
					// The extra Read moves the fresh subtree reader onto the cxnSpLocks element
					// itself, where the child constructor expects to start.
					subReader = reader.ReadSubtree();
					subReader.Read();
					this.connectionShapeLocks = new drawingml.Schema2006.main.ConnectionShapeLocks (subReader);
					continue;
				}
				if(reader.LocalName == "stCxn")
				{
					subReader = reader.ReadSubtree();
					subReader.Read();
					this.startConnection = new drawingml.Schema2006.main.IdIndexReference (subReader);
					continue;
				}
				if(reader.LocalName == "endCxn")
				{
					subReader = reader.ReadSubtree();
					subReader.Read();
					this.endConnection = new drawingml.Schema2006.main.IdIndexReference (subReader);
					continue;
				}
				if(reader.LocalName == "extLst")
				{
					subReader = reader.ReadSubtree();
					subReader.Read();
					this.extensionList = new drawingml.Schema2006.main.ExtensionList2 (subReader);
					continue;
				}
			} // while
		} // Constructor
		protected override void ResetState ()
		{
		} // ResetAttributes()
		/// <summary> Create an 'blank' CT_ element. This is an element that does not have any required fields and should exist on its own in the XML</summary>
		protected override void InitializeState ()
		{
		} // ResetElements()
		/// <summary> Set an element to its default state.</summary>
		protected override void ClearState ()
		{
		} // ResetState()
		/// <summary> Writes this element as XML</summary>
		public override void  WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		} // WriteElementWithFlag()
		/// <summary> Create an xml start tag for this CT_</summary>
		public override void  WriteElement(TextWriter writer, string name, WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		} // WriteElement()
		/// <summary> This element has no attributes to write.</summary>
		public override void  WriteAttributes (TextWriter writer)
		{
		} // WriteOpenTag()
		/// <summary> Generates XML text from object</summary>
		/// <param name="writer">writer the XML goes to</param>
		/// <param name="context">write context</param>
		public override void  WriteChildren(TextWriter writer, WriteContext context)
		{
			// Children are written in the DrawingML sequence order cxnSpLocks, stCxn, endCxn,
			// extLst; reordering these calls puts the output out of schema order.
			this.WriteCxnSpLocks(writer, context);
			this.WriteStCxn(writer, context);
			this.WriteEndCxn(writer, context);
			this.WriteExtLst(writer, context);
		} // WriteChildElements
		/// <summary> XmlElement optional outputs this element and it's sub elements, if set,  to a passed TextWriter.</summary>
		public void  WriteCxnSpLocks (TextWriter writer, WriteContext clientCode)
		{
			// The newline is written before the null check, so a ConnectionProperties with no
			// children still emits four newlines here.
			writer.Write("\n");
			if(this.connectionShapeLocks == null)
			{
				return; // there is no element to write out
			}
			this.connectionShapeLocks.Write(writer, "cxnSpLocks", "http://schemas.openxmlformats.org/drawingml/2006/main", clientCode); // output the object
		} // WriteCxnSpLocks
		/// <summary> XmlElement optional outputs this element and it's sub elements, if set,  to a passed TextWriter.</summary>
		public void  WriteStCxn (TextWriter writer, WriteContext clientCode)
		{
			writer.Write("\n");
			if(this.startConnection == null)
			{
				return; // there is no element to write out
			}
			this.startConnection.Write(writer, "stCxn", "http://schemas.openxmlformats.org/drawingml/2006/main", clientCode); // output the object
		} // WriteStCxn
		/// <summary> XmlElement optional outputs this element and it's sub elements, if set,  to a passed TextWriter.</summary>
		public void  WriteEndCxn (TextWriter writer, WriteContext clientCode)
		{
			writer.Write("\n");
			if(this.endConnection == null)
			{
				return; // there is no element to write out
			}
			this.endConnection.Write(writer, "endCxn", "http://schemas.openxmlformats.org/drawingml/2006/main", clientCode); // output the object
		} // WriteEndCxn
		/// <summary> XmlElement optional outputs this element and it's sub elements, if set,  to a passed TextWriter.</summary>
		public void  WriteExtLst (TextWriter writer, WriteContext clientCode)
		{
			writer.Write("\n");
			if(this.extensionList == null)
			{
				return; // there is no element to write out
			}
			this.extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", clientCode); // output the object
		} // WriteExtLst
		/// <summary> deep copy a ConnectionProperties</summary>
		/// <returns> a new ConnectionProperties copy</returns>
		public ConnectionProperties CreateCopy()
		{
			// Null children stay null in the copy; present ones go through each child type's own
			// copy method.
			ConnectionProperties thisCopy = new ConnectionProperties();
			thisCopy.connectionShapeLocks = this.connectionShapeLocks==null ? null : this.connectionShapeLocks.DeepCopy();
			thisCopy.startConnection = this.startConnection==null ? null : this.startConnection.CloneTyped();
			thisCopy.endConnection = this.endConnection==null ? null : this.endConnection.CloneTyped();
			thisCopy.extensionList = this.extensionList==null ? null : this.extensionList.Clone();
			return thisCopy; // return the copy object
		} // CreateCopy
		/// <summary>
		/// Lets callers holding only an ElementBase get a copy of the concrete type.
		/// </summary>
		public override ElementBase CloneElement ()
		{
			return this.CreateCopy(); // return the CT element created from the copy function
		} // CreateObjectCopy
	} // class 
} // namespace
