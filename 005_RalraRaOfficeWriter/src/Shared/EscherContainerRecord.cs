/*
 * Holds child records in order. fillFields asks the factory for each child and lets it parse
 * itself, serialize writes the header and then each child back to back, and RecordSize adds up the
 * children again on each call. getChildById and the typed getters search only direct children,
 * while findShapeGroupByID walks the whole tree depth-first.
 */
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A drawing record that holds other records: the drawing group, drawing, blip store, shape
    /// group, shape and solver containers.
    /// </summary>
    internal class EscherContainerRecord : EscherRecord
    {
        public const short DGG_CONTAINER = unchecked((short)0xF000);
        public const short BSTORE_CONTAINER = unchecked((short)0xF001);
        public const short DG_CONTAINER = unchecked((short)0xF002);
        public const short SPGR_CONTAINER = unchecked((short)0xF003);
        public const short SP_CONTAINER = unchecked((short)0xF004);
        public const short SOLVER_CONTAINER = unchecked((short)0xF005);

        private readonly List<EscherRecord> mChildren = new List<EscherRecord>();

        public EscherContainerRecord()
        {
            Options = 0x000F;
        }

        public override IList<EscherRecord> ChildRecords
        {
            get { return mChildren; }
        }

        public override int RecordSize
        {
            get
            {
                // Example: children of 20 and 30 bytes give HEADER_SIZE + 50. Nested containers
                // add their own children, so each call walks the whole subtree.
                int size = HEADER_SIZE;
                foreach (EscherRecord child in mChildren)
                    size += child.RecordSize;
                return size;
            }
        }

        public override int fillFields(sbyte[] data, int offset, EscherRecordFactory recordFactory)
        {
            int length = readHeader(data, offset);
            int pos = offset + HEADER_SIZE;
            int end = pos + length;
            // Clearing first makes a second parse replace the children instead of adding to them.
            mChildren.Clear();
            // A child is read only while a full header still fits. Fewer trailing bytes are
            // skipped, though the returned length still covers them.
            while (pos + HEADER_SIZE <= end)
            {
                EscherRecord child = recordFactory.createRecord(data, pos);
                // fillFields returns the bytes the child took, header included, which moves pos to
                // the next sibling.
                pos += child.fillFields(data, pos, recordFactory);
                mChildren.Add(child);
            }
            return HEADER_SIZE + length;
        }

        public override int serialize(int offset, sbyte[] data)
        {
            int size = RecordSize;
            writeHeader(data, offset, size - HEADER_SIZE);
            int pos = offset + HEADER_SIZE;
            foreach (EscherRecord child in mChildren)
                pos += child.serialize(pos, data);
            return size;
        }

        public void addChildRecord(EscherRecord record)
        {
            // ChildRecords returns this same list, so changes made here or through it are seen by
            // both.
            mChildren.Add(record);
        }

        public void insertChildRecord(int index, EscherRecord record)
        {
            mChildren.Insert(index, record);
        }

        /// <summary>The first child with the record id, or null.</summary>
        public EscherRecord getChildById(int recordId)
        {
            foreach (EscherRecord child in mChildren)
            {
                // Comparing as short makes an int id match the negative short constants; e.g.
                // 0xF004 (61444) becomes -4092, the stored value of SP_CONTAINER.
                if (child.RecordId == unchecked((short)recordId))
                    return child;
            }
            return null;
        }

        public EscherSpRecord SpRecord
        {
            get { return getChildById(EscherSpRecord.RECORD_ID) as EscherSpRecord; }
        }

        public EscherOptRecord OptRecord
        {
            get { return getChildById(EscherOptRecord.RECORD_ID) as EscherOptRecord; }
        }

        public EscherTextboxRecord TextboxRecord
        {
            get { return getChildById(EscherTextboxRecord.RECORD_ID) as EscherTextboxRecord; }
        }

        /// <summary>
        /// The shape container with the shape id: this one if its shape record has the id, else
        /// the first found in the containers below it; null if there is none.
        /// </summary>
        public EscherContainerRecord findShapeGroupByID(int shapeId)
        {
            EscherSpRecord sp = SpRecord;
            // This container's own shape record is checked first, then the children in order, and
            // the first match wins.
            if (sp != null && sp.ShapeId == shapeId)
                return this;
            foreach (EscherRecord child in mChildren)
            {
                EscherContainerRecord container = child as EscherContainerRecord;
                // Children that are not containers are skipped.
                EscherContainerRecord found = container == null ? null : container.findShapeGroupByID(shapeId);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
