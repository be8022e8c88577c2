using System;
using System.Collections;

namespace RalraRa.OfficeWriter.WordWriter
{
	internal sealed class ListModel:ElementModel
	{
		override public Element Interface
		{
			get
			{
				return new List(this);
			}
			
		}
		public int NumEntries
		{
			get
			{
				return _entries.Count;
			}
			
		}
		override public ElementModel[] Children
		{
			get
			{
				return (ListEntryModel[]) RalraRa.OfficeWriter.Shared.SupportClass.ICollectionSupport.ToArray(_entries, new ListEntryModel[]{});
			}
			
		}
		override public Element.Type ElementType
		{
			
			get
			{
				return Element.Type.List;
			}
			
		}

		public int Lfo
		{
			get
			{
				return _lfo;
			}
			
		}

		private readonly ElementModel _before;
		private readonly System.Collections.ArrayList _entries;
		private readonly int _lfo;
		private readonly int _listID;
		private readonly ListTables _tables;
		private Element.Type _parentType;

		/// <summary>
		/// The list spans from the end of the preceding element to the end of its last entry; with
		/// no entries it is empty at that point.
		/// </summary>
		internal ListModel(ElementModel before, ListTables tables, int lfo, System.Collections.ArrayList entries):base(before.EndInternal, entries.Count > 0 ? ((ElementModel) entries[entries.Count - 1]).EndInternal : before.EndInternal, before.Document)
		{
			_entries = entries;
			// Every entry is pointed back at this list before anything else uses it.
			for (int i = 0; i < _entries.Count; i++)
			{
				((ListEntryModel) _entries[i]).ListModel = this;
			}
			_tables = tables;
			// The list id is resolved once from the override; every inserted entry uses it.
			_listID = tables.getOverride(lfo).getLsid();
			_lfo = lfo;
			_before = before;
			_parentType = _before.ElementType;
		}
		
		/// <summary> Add a list entry at the end of the list</summary>
		///  <param name="level">the level</param>
		public ListEntryModel addEntry(int level)
		{
			ListEntryModel lEntry;
			lEntry = insertEntryInternal(_entries.Count, level);
			((ListEntryModel) lEntry).ListModel = this;
			return lEntry;
		}
		
		/// <summary>
		/// Add a list entry at the end of the list
		/// </summary>
		/// <param name="listEntryModel">the entry to add</param>
		public void addEntryModel(ListEntryModel listEntryModel)
		{
			_entries.Add(listEntryModel);
			((ListEntryModel) listEntryModel).ListModel = this;
		}
		
		/// <summary>insert a list entry at the specified point</summary>
		/// <param name="index">the index to insert at</param>
		/// <param name="level">the level</param>
		public ListEntryModel insertEntry(int index, int level)
		{
			return insertEntryInternal(index, level);
		}
		
		private ListEntryModel insertEntryInternal(int index, int level)
		{
			// The end is read before inserting, then moved one past it.
			int endPoint = _end;
			ElementModel insertPoint = null;
			// Index 0 has no previous entry, so the new entry goes after the element that precedes
			// the list; otherwise it follows entry index-1. Valid indexes run from 0 to
			// NumEntries.
			if (index == 0)
				insertPoint = _before;
			else
				insertPoint = (ElementModel) _entries[index - 1];
			ListEntryModel created = insertPoint.insertAfter(new ParagraphFormattingModelImpl(), _listID, level, 0, index, insertPoint.ElementType);
			_entries.Insert(index, created);
			_end = endPoint + 1;
			return created;
		}
		
		/// <summary> Gets the ith entry</summary>
		public ListEntryModel getEntry(int index)
		{
			return (ListEntryModel) _entries[index];
		}
		
		/// <summary> Gets the level to use</summary>
		/// <param name="level">the level</param>
		public ListLevelOnFile getLevel(int level)
		{
			return _tables.getLevel(_listID, level);
		}
		
		public void setLevelStyle(int level, NamedStyle style)
		{
		}
		
		override protected bool pushbackText()
		{
			return true;
		}
	}
}
