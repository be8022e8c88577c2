using System.Xml;
using System.IO;
using System.Collections.Generic;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	internal class SlideIdList
		: ElementBase
	{

    #region ctors
	/// <summary>Initializes a new instance of the
	/// <see cref="SlideIdList" />
	/// class.
	/// </summary>
	public SlideIdList() : base() { }


    /// <summary>
    /// Each sldId child becomes a SlideId in document order. The order is kept, and a repeated id
    /// or r:id is added again rather than merged.
    /// </summary>
    public SlideIdList(XmlReader reader) : base(reader)    {

		XmlReader Lloc_subtree = reader;
		bool Lloc_skipped = false;
		while(!Lloc_subtree.EOF)		{
			if (!Lloc_skipped) { Lloc_subtree.Read(); }
			Lloc_skipped = false;
			if (Lloc_subtree.NodeType != XmlNodeType.Element) { continue; }
			Lloc_skipped = base.ProcessElement(Lloc_subtree);
			if(Lloc_skipped)			{
				Lloc_subtree.Skip();
				continue;
			}

			switch(Lloc_subtree.LocalName) 
			{
			case "sldId":

				#region Element_initsldId
				// The list is created only when the first sldId is found. A sldIdLst with no sldId
				// children leaves slideIds null.
				if ( slideIds == null ) slideIds = new List<SlideId>();

				// The child parser gets a subtree reader, so it stops at the end of its own sldId
				// element and this loop carries on with the next sibling.
				XmlReader sldIdReader = Lloc_subtree.ReadSubtree();
				sldIdReader.Read();     // read past the parent start node ( xml:node, xsi:node)

				slideIds.Add(new SlideId(sldIdReader));
				#endregion Element_initsldId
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
			// This replaces the field with an empty list, so any SlideId entries it held are
			// dropped.
			slideIds = new List<SlideId>();
        }
    #endregion Validate Helper method
	

		List<SlideId> slideIds;

    #region List Properties
        /// <summary>Gets the list of 
        /// <see cref="SlideId" />
        /// objects for the sldId elements.
        /// </summary>
        public IList<SlideId> SlideIds
        {
            get
            {
                // This returns the live list, not a copy. Changes made through it change what
                // WriteSlideIds writes, and the value can be null.
                return slideIds;
            } 
        }
    #endregion List Properties



	#region Write XML methods

	    /// <summary>This is the XML Office Open XML Schema write method.
	    /// <para>  - This is a sub-element of Element sldIdLst</para>
	    /// </summary>
	    /// <param name="writer"><see cref="System.IO.TextWriter" /> which is already open and where the XML will be written to</param>
	    public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, bool declareNamespaces)    {

			this.WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		} // End of method Write

	    /// <summary>This is the XML Office Open XML Schema write method.
	    /// <para>  - This is a sub-element of Element sldIdLst</para>
	    /// </summary>
	    /// <param name="writer"><see cref="System.IO.TextWriter" /> which is already open and where the XML will be written to</param>
	    public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context)    {

			this.WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
		} // End of method Write

	    /// <summary>Writes the attributes of the element sldIdLst.
	    /// </summary>
	    /// <param name="writer"><see cref="System.IO.TextWriter" /> which is already open and where the XML will be written to</param>
	    public override void WriteAttributes(System.IO.TextWriter writer)    {

		}
	#endregion Write XML methods
	#region Write XML methods


	    /// <summary>Writes the child elements of the element sldIdLst.
	    /// </summary>
	    /// <param name="writer"><see cref="System.IO.TextWriter" /> which is already open and where the XML will be written to</param>
	    public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)    {

			WriteSlideIds(writer, context);
		} // End of method WriteElement
	    public void WriteSlideIds(System.IO.TextWriter writer, WriteContext context)    {

			// A null list writes no children, which gives an empty sldIdLst element.
			if (this.slideIds == null)
			{
				return;
			}

            foreach(SlideId slideId in slideIds)
            {
				// The newline is written for every entry, including null entries that are skipped
				// below.
				writer.Write("\n");

                // Null entries in the list are passed over quietly and do not throw.
                if (slideId != null)
                {
                	slideId.Write(writer, @"sldId", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
	    } // End of method WriteSlideIds
	#endregion Write XML methods
	#region Clone method
	    /// <summary>This is the XML Clone method. </summary>
	    public SlideIdList CreateCopy()   {

			SlideIdList nObj = new SlideIdList();
	        foreach (var slideId in slideIds)			{
	            // Each entry is deep-cloned, so the copy shares no SlideId objects with the
	            // original, and the order of entries is kept.
	            nObj.slideIds.Add((SlideId)slideId.DeepClone());
	        }

	        return nObj;
	    }
    // The other classes also need this because the calling code could be loose-typed.
    public override ElementBase CloneElement()
    {
        return CreateCopy();
    }
    #endregion Clone method
}  // End of class SlideIdList
}  // end of namespace
