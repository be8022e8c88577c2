using System;
using System.Xml;
using System.IO;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	internal partial class SlideId
		: ElementBase
	{

    #region ctors
	/// <summary>Initializes a new instance of the
	/// <see cref="SlideId" />
	/// class.
	/// </summary>
	public SlideId() : base() { }


    /// <summary>
    /// Reads the id and r:id attributes first, while the reader is still on the sldId start tag,
    /// and then walks the child elements until the reader reaches EOF.
    /// </summary>
    public SlideId(XmlReader reader) : base(reader)    {

			#region Attr_initid

				// The empty namespace selects the unprefixed id. The r:id read below shares the
				// local name "id" and is told apart only by its namespace.
				string Lloc_value = reader.GetAttribute("id", "");
				if (Lloc_value != null)				{
					// A missing or empty id leaves id at 0 and idSet false. A value that is not
					// numeric, is negative or is above 4294967295 makes ToUInt32 throw, which
					// stops the whole load.
					if (Lloc_value.Length > 0)					{
						id = System.Convert.ToUInt32(Lloc_value, System.Globalization.CultureInfo.InvariantCulture);
						idSet = true;
					}
				}
			#endregion Attr_initid

			#region Attr_initr_id

				Lloc_value = reader.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
				if (Lloc_value != null)				{
					if (Lloc_value.Length > 0)					{
						// An empty r:id is treated like a missing one, so relationshipId stays
						// null and relationshipIdSet stays false.
						relationshipId = System.Convert.ToString(Lloc_value, System.Globalization.CultureInfo.InvariantCulture);
						relationshipIdSet = true;
					}
				}
			#endregion Attr_initr_id

		XmlReader Lloc_subtree = reader;
		bool Lloc_skipped = false;
		while(!Lloc_subtree.EOF)		{
			// After Skip() the reader already sits on the next sibling node, so reading again here
			// would pass over that node without looking at it.
			if (!Lloc_skipped) { Lloc_subtree.Read(); }
			Lloc_skipped = false;
			if (Lloc_subtree.NodeType != XmlNodeType.Element) { continue; }
			// Nodes that the base class handles are consumed by ReadCommonNode and then skipped,
			// so they never reach the switch below.
			Lloc_skipped = base.ProcessElement(Lloc_subtree);
			if(Lloc_skipped)			{
				Lloc_subtree.Skip();
				continue;
			}

			switch(Lloc_subtree.LocalName) 
			{
			// Child elements with any other name are stepped through by the loop and are not kept.
			case "extLst":

				#region Element_initextLst
				// ReadSubtree limits ExtensionList to the extLst element, so it cannot read past
				// that element's end tag into nodes that belong to sldId.
				XmlReader extLstReader = Lloc_subtree.ReadSubtree();

				extLstReader.Read();     // read past the parent start node ( xml:node, xsi:node)

				extensionList = new ExtensionList(extLstReader);
				#endregion Element_initextLst
				break;
			}		
		}
	}  // end of ctor XmlReader

    #endregion ctors
    #region XmlReader Helper method
        protected override void ResetState()        {

        }
    #endregion XmlReader Helper method
	

    #region XmlWrite Helper method
        protected override void InitializeState()        {

        }
    #endregion XmlWrite Helper method
	

    #region Validate Helper method
        protected override void ClearState()        {

        }
    #endregion Validate Helper method
	



    #region Properties				// Start of Properties
		uint id;

        /// <summary>Gets or Sets the "id" attribute property ( as a uint ) .
        /// </summary>
        public uint Id	
        {
            get
            {
				return id;

            }
            set
            {
            	id = value;

            } 
        }
		internal bool idSet;

		string relationshipId;

        /// <summary>Gets or Sets the "r:id" attribute property ( as a string ) .
        /// </summary>
        public string RelationshipId	
        {
            get
            {
				return relationshipId;

            }
            set
            {
            	relationshipId = value;

            } 
        }
		internal bool relationshipIdSet;

		ExtensionList extensionList;
    #endregion Properties			// End of Properties
    #region Write XML methods

    /// <summary>This is the XML Office Open XML Schema write method.
    /// <para>  - This is a sub-element of Element sldId</para>
    /// </summary>
    /// <param name="writer"><see cref="System.IO.TextWriter" /> which is already open and where the XML will be written to</param>
    public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, bool declareNamespaces)    {

		this.WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
	} // End of method Write

    /// <summary>This is the XML Office Open XML Schema write method.
    /// <para>  - This is a sub-element of Element sldId</para>
    /// </summary>
    /// <param name="writer"><see cref="System.IO.TextWriter" /> which is already open and where the XML will be written to</param>
    public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context)    {

		this.WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
	} // End of method Write

    /// <summary>Writes the attributes of the element sldId.
    /// </summary>
    /// <param name="writer"><see cref="System.IO.TextWriter" /> which is already open and where the XML will be written to</param>
    public override void WriteAttributes(System.IO.TextWriter writer)    {

        // Both attributes are always written, whatever idSet and relationshipIdSet say. An id that
        // was never set comes out as 0.
        writer.Write(" id=\"");
		ElementBase.WriteValue(writer, id);
		writer.Write("\"");
	
        writer.Write(" r:id=\"");
		ElementBase.WriteValue(writer, relationshipId);
		writer.Write("\"");
	
	}
    #endregion Write XML methods
    #region Write XML methods


    /// <summary>Writes the child elements of the element sldId.
    /// </summary>
    /// <param name="writer"><see cref="System.IO.TextWriter" /> which is already open and where the XML will be written to</param>
    public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)    {

		WriteExtensions(writer, context);
	} // End of method WriteElement
    public void WriteExtensions(System.IO.TextWriter writer, WriteContext context)    {

		// The newline is written even when there is no extLst. It only affects layout.
		writer.Write("\n");

		if(extensionList != null)
		{
			extensionList.Write(writer, @"extLst", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
    } // End of method WriteExtensions
    #endregion Write XML methods
    #region Clone method
    /// <summary>This is the XML Clone method. </summary>
    public SlideId CreateCopy()   {

		SlideId nObj = new SlideId();
		nObj.id = id;
		nObj.idSet = idSet;
		nObj.relationshipId = relationshipId;
		nObj.relationshipIdSet = relationshipIdSet;
		// The extension list is copied as well, so changes made to the copy's extensions do not
		// reach the original.
		nObj.extensionList = extensionList == null ? null : extensionList.CreateCopy();
        return nObj;
	}

    // The other classes also need this because the calling code could be loose-typed.
    public override ElementBase CloneElement()
    {
        return CreateCopy();
    }
    #endregion Clone method
}  // End of class SlideId
}  // end of namespace
