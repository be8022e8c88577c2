/*
 * Holds the start, optional middle and end descriptor nodes of one field and exposes their
 * character positions. It can also splice a new middle node into the owning Fields list in
 * position order. When no middle node exists, MiddleCp falls back to the position just before the
 * end node.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Groups the start, middle and end field descriptors of a single field together.
	/// </summary>
    internal sealed class FieldDescriptorGroup
    {
	    private const int END = 0;
	    private const int MIDDLE = 2;
	    private const int START = 1;
	    private readonly Fields mFields;

		public FieldDescriptorGroup(FieldDescriptorNode start, FieldDescriptorNode middle, FieldDescriptorNode end, Fields fields)
		{
			_start = start;
			_middle = middle;
			_end = end;
			mFields = fields;
		}

		public int StartCp
		{
			get { return _start.Start; }
		}

		public int StartEndCp
		{
			get { return _start.End; }
		}

		public int MiddleCp
		{
			get
			{
				if (_middle != null)
				{
					return _middle.Start;
				}
				else
				{
					// With no separator the middle is taken as one before the end descriptor. For
					// example, EndCp 40 gives 39, so FieldModel's result section comes out empty.
					return EndCp - 1;
				}
			}
		}

		public int EndCp
		{
			get { return _end.Start; }
		}

		public int FieldType
		{
			get
			{
				return _start.FieldDescriptor.getFieldType();
			}
		}

		public FieldDescriptorNode Middle
		{
			get { return _middle; }
			set
			{
				_middle = value;
			}
		}

		public FieldDescriptorNode End
		{
			get { return _end; }
			set
			{
				_end = value;
			}
		}

		public int EndEndCp
		{
			get { return _end.End; }
		}

		public FieldDescriptorNode StartDescriptor
		{
			get
			{
				return _start;
			}
		}

		private readonly FieldDescriptorNode _start;
		private FieldDescriptorNode _middle;
		private FieldDescriptorNode _end;

		/// <summary>
		/// Sets the middle node, then rebuilds mFields.Properties with the node placed right after
		/// the existing node whose End equals its Start. Every existing entry must be a
		/// FieldDescriptorNode or the cast throws. If no entry matches, or more than one does, the
		/// count check throws and the list is left unchanged, although _middle has already been
		/// replaced.
		/// </summary>
		public void insertMiddle(FieldDescriptorNode middle)
		{
			_middle = middle;
			IList<GenericPropertyNode> nodes = mFields.Properties;
			IList<GenericPropertyNode> newList = new List<GenericPropertyNode>(nodes.Count + 1);
			for (int i = 0; i < nodes.Count; i++)
			{
				FieldDescriptorNode node = (FieldDescriptorNode) nodes[i];
				newList.Add(node);
				if (_middle.Start == node.End)
				{
					newList.Add(_middle);
				}
			}
			if (newList.Count != nodes.Count + 1)
			{
				throw new SystemException("Failed to set middle field descriptor");
			}
			mFields.Properties = newList;
		}
    }
}
