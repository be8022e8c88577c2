/*
 * Reads and writes the drawing group record: 16 bytes of counts, then 8 bytes per cluster. The
 * cluster array may hold null slots, and WrittenClusters filters them out for both RecordSize and
 * serialize, so the header length matches the bytes written. The stored cluster count is one more
 * than the clusters, both on read and on write.
 */
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The drawing group record (0xF006): the highest shape id, the shapes and drawings saved,
    /// and per drawing a cluster of shape ids. Empty (null) cluster slots are not written.
    /// </summary>
    internal class EscherDggRecord : EscherRecord
    {
        public const short RECORD_ID = unchecked((short)0xF006);

        /// <summary>The shape ids given to one drawing.</summary>
        internal sealed class FileIdCluster
        {
            public FileIdCluster(int drawingGroupId, int numShapeIdsUsed)
            {
                DrawingGroupId = drawingGroupId;
                NumShapeIdsUsed = numShapeIdsUsed;
            }

            public int DrawingGroupId { get; private set; }

            public int NumShapeIdsUsed { get; private set; }

            /// <summary>
            /// Only raises the count kept in memory; the record writes it at the next serialize.
            /// </summary>
            public void incrementShapeId()
            {
                NumShapeIdsUsed++;
            }
        }

        private FileIdCluster[] mClusters = new FileIdCluster[0];

        public EscherDggRecord()
        {
            RecordId = RECORD_ID;
        }

        public int ShapeIdMax { get; set; }

        public int NumShapesSaved { get; set; }

        public int DrawingsSaved { get; set; }

        public FileIdCluster[] FileIdClusters
        {
            get { return mClusters; }
            // A null array becomes an empty array, so the loops over clusters need no null check.
            set { mClusters = value ?? new FileIdCluster[0]; }
        }

        private List<FileIdCluster> WrittenClusters
        {
            get
            {
                // A new list is built on each access, with the non-null clusters in array order.
                List<FileIdCluster> clusters = new List<FileIdCluster>();
                foreach (FileIdCluster cluster in mClusters)
                {
                    if (cluster != null)
                        clusters.Add(cluster);
                }
                return clusters;
            }
        }

        public override int RecordSize
        {
            // Example: three slots with one null give HEADER_SIZE + 16 + 2 × 8.
            get { return HEADER_SIZE + 16 + WrittenClusters.Count * 8; }
        }

        public override int fillFields(sbyte[] data, int offset, EscherRecordFactory recordFactory)
        {
            int length = readHeader(data, offset);
            int pos = offset + HEADER_SIZE;
            ShapeIdMax = LittleEndian.getInt(data, pos);
            int clusterCount = LittleEndian.getInt(data, pos + 4) - 1;   // the count is one more than the clusters
            NumShapesSaved = LittleEndian.getInt(data, pos + 8);
            DrawingsSaved = LittleEndian.getInt(data, pos + 12);
            pos += 16;
            List<FileIdCluster> clusters = new List<FileIdCluster>();
            // Reading stops at the stored count or when the next 8 bytes would pass the record's
            // end. A stored count of 0 gives -1, so no cluster is read.
            for (int i = 0; i < clusterCount && pos + 8 <= offset + HEADER_SIZE + length; i++, pos += 8)
                clusters.Add(new FileIdCluster(LittleEndian.getInt(data, pos), LittleEndian.getInt(data, pos + 4)));
            // The parsed clusters replace the whole array, and reading never creates null slots.
            mClusters = clusters.ToArray();
            return HEADER_SIZE + length;
        }

        public override int serialize(int offset, sbyte[] data)
        {
            List<FileIdCluster> clusters = WrittenClusters;
            // The size comes from the same filtered list that is written below, the same sum
            // RecordSize gives.
            int size = HEADER_SIZE + 16 + clusters.Count * 8;
            writeHeader(data, offset, size - HEADER_SIZE);
            int pos = offset + HEADER_SIZE;
            LittleEndian.putInt(data, pos, ShapeIdMax);
            // This is the inverse of the read: 2 clusters are stored as 3.
            LittleEndian.putInt(data, pos + 4, clusters.Count + 1);
            LittleEndian.putInt(data, pos + 8, NumShapesSaved);
            LittleEndian.putInt(data, pos + 12, DrawingsSaved);
            pos += 16;
            foreach (FileIdCluster cluster in clusters)
            {
                LittleEndian.putInt(data, pos, cluster.DrawingGroupId);
                LittleEndian.putInt(data, pos + 4, cluster.NumShapeIdsUsed);
                pos += 8;
            }
            return size;
        }
    }
}
