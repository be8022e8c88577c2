namespace RalraRa.OfficeWriter.WordWriter
{
	/**
	 * This class defines where all of the fields are located in the document.  Fields are primarily made up of bookmarks, hyperlinks
	 * and mail merge.
	 */
	sealed class Fields : PlexOfCps, IWordDump
	{
		private const int END = 0;
		private const int MIDDLE = 2;
		private const int START = 1;

		/// <summary>
		/// Initializes a new instance of the Fields class.
		/// </summary>
		/// <param name="tableStream">table stream</param>
		/// <param name="offset">offset in the table stream</param>
		/// <param name="size">size of the PlexOfCP's we are reading</param>
		/// <param name="subDocType">integer value representing the type of subdocument</param>
		public Fields(sbyte[] tableStream, int offset, int size, int subDocType) :
			base(tableStream, offset, size, 2, subDocType)
		{
		}

		/// <summary>
		/// Creates an empty plex whose data elements are 2 bytes each, one Fld per field character.
		/// </summary>
		public Fields() : base(2) { }

		public void WordDump(DumpToXml dumper, uint count)
		{
			dumper.StartVariable(this, 
@"A PLC whose data elements are Flds (2 bytes each).  It specifies the location of fields in the document. 
A field consists of two parts: field instructions and, optionally, a result.  All fields MUST begin with 
Unicode character 0x0013 with sprmCFSpec applied with a value of 1.  This is the field begin 
character.  All fields MUST end with a Unicode character 0x0015 with sprmCFSpec applied with a 
value of 1.  This is the field end character.  If the field has a result, then there MUST be a Unicode 
character 0x0014 with sprmCFSpec applied with a value of 1 somewhere between the field begin 
character and the field end character.  This is the field separator.  The field result is the content 
between the field separator and the field end character.  The field instructions are the content 
between the field begin character and the field separator, if one is present, or between the field 
begin character and the field end character if no separator is present.  The field begin character, 
field end character, and field separator are collectively referred to as field characters. 
The field instructions and field result MUST each be a valid selection. 
The CPs of a PlcFld specify the location of the field characters.  A PlcFld MUST NOT contain 
duplicate CPs.  Each document part has its own PlcFld, with CPs relative to the start of that 
document part. 
The last CP in aCP does not specify the location of a field character.  Because a PlcFld is a PLC, aCP
MUST be sorted.  Because aCP MUST NOT contain duplicate CPs, the last CP MUST be the largest in 
aCP.  Other than those constraints, the last CP in aCP is undefined and MUST be ignored. 
The Flds MUST be arranged such that the sequence of Fld.fldch.ch is a valid FieldList according to 
the following [ABNF] rulelist.  ABNF is specified in [RFC4234]. 
Begin  =  0x13 
Sep  =  0x14 
End  =  0x15 
Field  =  <Begin>  *<Field>  [Sep]  *<Field>  <End> 
FieldList  =  *<Field> 
Additionally, there are five field types whose field characters MUST NOT appear in aFld.  They are: 
1. XE, as specified in [ECMA-376] Part 4, Section 2.16.5.79 
2.  TC, as specified in [ECMA-376] Part 4, Section 2.16.5.70 
3. RD, as specified in [ECMA-376] Part, Section 2.16.5.57 
4.  TA, as specified in [ECMA-376] Part, Section 2.16.5.79 ", count); //Text from MS-DOC spec: Section 2.8.26


			dumper.DumpEnumerable("properties", "An array of Fld. Specifies properties for the field character at the corresponding CP. Fldch.ch of each Fld MUST be equal to the character at the corresponding CP. ", _props);
			dumper.EndVariable();
		}

		/// <summary>
		/// Gets the GenericPropertyNode as a FieldDescriptorNode instead.
		/// </summary>
		/// <param name="index">index</param>
		/// <param name="buf">byte array</param>
		/// <param name="offset">offset into the byte array</param>
		/// <returns>GenericPropertyNode</returns>
		protected override GenericPropertyNode getProperty(int index, sbyte[] buf, int offset)
		{
			GenericPropertyNode desc = base.getProperty(index, buf, offset);
			// Each 2-byte entry is wrapped as a FieldDescriptor so that getGroup can read its
			// boundary type.
			FieldDescriptorNode fieldDesc = new FieldDescriptorNode(desc.Start, desc.End, new FieldDescriptor(desc.Bytes, 0));
			return fieldDesc;
		}

		/// <summary>
		/// Gets the field group at the given cp offset.
		/// </summary>
		/// <param name="cp">cp offset</param>
		/// <returns>FieldGroup</returns>
		public FieldDescriptorGroup getGroup(int cp)
		{
			// The scan starts at the entry for cp and walks forward, tracking nesting depth: 0x13
			// raises it and 0x15 lowers it.
			int i = getListIndex(cp);
			int level = 0;
			FieldDescriptorNode start = null;
			FieldDescriptorNode middle = null;
			FieldDescriptorNode end = null;
			// The loop stops at the end character matching the first begin, or at the end of the
			// list. In the latter case end stays null, and start or middle may too.
			for (int x = i; x < _props.Count && end == null; x++)
			{
				FieldDescriptorNode node = (FieldDescriptorNode)_props[x];
				FieldDescriptor fld = node.FieldDescriptor;
				switch (fld.BoundaryType)
				{
					case 0x13:
						// Only a begin found at depth zero becomes start. If the scan begins on an
						// end character, depth drops below zero and that end is not taken.
						if (level == 0)
						{
                            start = node;
						}
						level++;
						break;
					case 0x15:
						level--;
						if (level == 0)
						{
                            end = node;
						}
						break;
					// Only a separator at depth 1 belongs to the outer field, and separators of
					// nested fields are skipped. Example: 0x13, 0x13, 0x14, 0x15, 0x14, 0x15 gives
					// start at entry 0, middle at entry 4 and end at entry 5.
					case 0x14:
						if (level == 1)
						{
                            middle = node;
						}
						break;
				}
			}
			return new FieldDescriptorGroup(start, middle, end, this);
		}

		/// <summary>
		/// Remove the set of changes from the fields defined in this plex of cps.
		/// </summary>
		/// <param name="start">cp at which the deletion starts</param>
		/// <param name="length">number of cps deleted</param>
		/// <param name="source">element the deletion happened in, or null</param>
		public override void updateForDelete(int start, int length, ElementModel source)
		{
			if (this._props.Count != 0)
			{
				// CPs in this plex are relative to their own document part, so deletions in other
				// subdocuments are ignored. A null source means start is already in this plex's
				// coordinates.
				if (source == null || source.SubDocType == this._subDocType)
				{
					// The document-wide cp is converted to one relative to this subdocument before
					// the entry is located.
					int adjusted = source != null ? normalizeCp(start, source.Document.SubDocTable) : start;
					int index = getListIndex(adjusted);
					BinTable<GenericPropertyNode>.adjustForPositionalDelete(this._props, index, adjusted, length);
				}
			}
		}
	}
}
