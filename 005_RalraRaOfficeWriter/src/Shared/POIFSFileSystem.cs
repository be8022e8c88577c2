/*
 * Turns a compound file into a tree of DirectoryNode and DocumentNode objects, and turns that tree
 * back into a file. Reading copies the input into one array. The nested Reader then rebuilds the
 * FAT from the header and the DIFAT sectors, follows sector chains for the directory, the mini
 * stream and the mini FAT, and walks the directory's sibling trees to attach each storage and
 * stream. Writing flattens the tree depth first and numbers every entry. It relinks each storage's
 * children into a balanced tree and lays out streams, mini stream, mini FAT, directory, FAT and
 * DIFAT in consecutive sectors. It then writes the header and the sectors in that same order.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Reads and writes compound files (OLE structured storage, [MS-CFB]): a header, a sector
    /// allocation table (FAT, listed by the DIFAT), a directory of 128-byte entries, and a mini
    /// stream of 64-byte sectors for streams under 4096 bytes. Files are written as version 3
    /// (512-byte sectors); versions 3 and 4 are read.
    /// </summary>
    internal class POIFSFileSystem
    {
        private const int HEADER_SIZE = 512;
        /// <summary>
        /// A stream shorter than this goes into the mini stream and a longer one into whole
        /// sectors: 4095 bytes is a mini stream, 4096 bytes gets sectors. The reader and the writer
        /// both split on this value, and the writer also stores it in the header.
        /// </summary>
        private const int MINI_STREAM_CUTOFF = 4096;
        /// <summary>
        /// FAT value for a sector that holds part of the FAT itself. DIFAT_SECT plays the same role
        /// for the sectors that hold DIFAT entries.
        /// </summary>
        private const int FAT_SECT = -3;
        private const int DIFAT_SECT = -4;

        private readonly DirectoryNode mRoot;

        /// <summary>A new, empty file system whose root storage has the given class id.</summary>
        public POIFSFileSystem(ClassID rootClsid)
        {
            RootProperty root = new RootProperty();
            root.StorageClsid = rootClsid ?? new ClassID();
            mRoot = new DirectoryNode(root, null);
        }

        /// <summary>
        /// Reads a whole compound file from the stream. The root's class id is the one in the
        /// file; rootClsid is used where the file has none.
        /// </summary>
        public POIFSFileSystem(Stream input, ClassID rootClsid)
        {
            // The whole input is buffered because the Reader reaches each sector by its byte
            // offset in a single array.
            MemoryStream copy = new MemoryStream();
            SupportClass.CopyStream(input, copy);
            // The double cast through Array lets the byte array be used as sbyte[] by the
            // LittleEndian helpers.
            sbyte[] file = (sbyte[])(Array)copy.ToArray();
            mRoot = new Reader(file).read();
            // The file's own class id is kept unless it equals a new ClassID(). A null rootClsid
            // leaves it unchanged.
            if (rootClsid != null && mRoot.StorageClsid.Equals(new ClassID()))
                mRoot.StorageClsid = rootClsid;
        }

        public DirectoryEntry Root
        {
            get { return mRoot; }
        }

        /// <summary>True if the bytes start with the compound file signature.</summary>
        public static bool hasSignature(sbyte[] header)
        {
            // The length check comes first so that reading the 8-byte signature cannot run past a
            // short array.
            return header.Length >= 8 && LittleEndian.getLong(header, 0) == HeaderBlockConstants_Fields._signature;
        }

        #region Reading

        /// <summary>
        /// Used once per file. read() fills the fields in dependency order: the FAT first, then the
        /// directory, the mini stream and the mini FAT, because each later read follows chains
        /// through the earlier ones.
        /// </summary>
        private sealed class Reader
        {
            private readonly sbyte[] mFile;
            private int mSectorSize;
            private int[] mFat;
            private int[] mMiniFat;
            private sbyte[] mMiniStream;
            private sbyte[] mDirectory;
            /// <summary>
            /// Directory indices already attached. Seeing one again means the sibling or child
            /// links form a loop.
            /// </summary>
            private readonly HashSet<int> mVisited = new HashSet<int>();

            internal Reader(sbyte[] file)
            {
                mFile = file;
            }

            internal DirectoryNode read()
            {
                if (mFile.Length < HEADER_SIZE || !hasSignature(mFile))
                    throw new IOException("Invalid header signature; the data is not a compound file");
                // The sector shift at 0x1E: 9 gives 512-byte sectors (version 3) and 12 gives
                // 4096-byte sectors (version 4).
                int sectorShift = LittleEndian.getShort(mFile, 0x1E);
                if (sectorShift != 9 && sectorShift != 12)
                    throw new IOException("Unsupported sector size in compound file header");
                mSectorSize = 1 << sectorShift;

                mFat = readFat();
                // Size -1 reads the directory chain to its end, since the header gives no byte
                // length for it.
                mDirectory = readChain(LittleEndian.getInt(mFile, HeaderBlockConstants_Fields._property_start_offset), -1);
                if (mDirectory.Length < POIFSConstants.PROPERTY_SIZE)
                    throw new IOException("Compound file has no directory");

                // Entry 0 is the root. Its start sector and size describe the mini stream, which
                // is read as an ordinary FAT chain.
                RootProperty rootProperty = new RootProperty(0, mDirectory, 0);
                mMiniStream = readChain(rootProperty.StartBlock, rootProperty.Size);
                // The mini FAT is a FAT chain of ints, one per 64-byte mini sector. With no mini
                // FAT the start is negative and the result is empty.
                mMiniFat = toInts(readChain(LittleEndian.getInt(mFile, HeaderBlockConstants_Fields._sbat_start_offset), -1));

                DirectoryNode root = new DirectoryNode(rootProperty, null);
                // The root is marked up front so that any link pointing back to entry 0 raises the
                // loop error.
                mVisited.Add(0);
                readChildren(root, rootProperty.ChildIndex);
                return root;
            }

            private int[] readFat()
            {
                List<int> fatSectors = new List<int>();
                // batCount caps both loops. The header array stops at its first negative entry,
                // while the DIFAT loop below only skips negative entries.
                int batCount = LittleEndian.getInt(mFile, HeaderBlockConstants_Fields._bat_count_offset);
                for (int i = 0; i < HeaderBlockConstants_Fields._max_bats_in_header && fatSectors.Count < batCount; i++)
                {
                    int sector = LittleEndian.getInt(mFile, HeaderBlockConstants_Fields._bat_array_offset + i * 4);
                    if (sector < 0)
                        break;
                    fatSectors.Add(sector);
                }
                int difat = LittleEndian.getInt(mFile, HeaderBlockConstants_Fields._xbat_start_offset);
                int difatCount = LittleEndian.getInt(mFile, HeaderBlockConstants_Fields._xbat_count_offset);
                // Each DIFAT sector holds sectorSize/4 - 1 FAT sector numbers, with its last int
                // pointing to the next DIFAT sector. A 512-byte sector gives 127 numbers.
                int perSector = mSectorSize / 4 - 1;
                for (int n = 0; n < difatCount && difat >= 0 && fatSectors.Count < batCount; n++)
                {
                    int offset = sectorOffset(difat);
                    for (int i = 0; i < perSector && fatSectors.Count < batCount; i++)
                    {
                        int sector = LittleEndian.getInt(mFile, offset + i * 4);
                        if (sector >= 0)
                            fatSectors.Add(sector);
                    }
                    difat = LittleEndian.getInt(mFile, offset + perSector * 4);
                }

                // FAT sector s supplies entries s*entries through s*entries+entries-1. With
                // 512-byte sectors (128 entries), file sector 130 is described by entry 2 of the
                // second FAT sector.
                int entries = mSectorSize / 4;
                int[] fat = new int[fatSectors.Count * entries];
                for (int s = 0; s < fatSectors.Count; s++)
                {
                    int offset = sectorOffset(fatSectors[s]);
                    for (int i = 0; i < entries; i++)
                        fat[s * entries + i] = LittleEndian.getInt(mFile, offset + i * 4);
                }
                return fat;
            }

            private int sectorOffset(int sector)
            {
                // The +1 skips the header region. Sector 3 with 512-byte sectors starts at byte
                // 2048. Using long keeps a large sector number from overflowing before the range
                // check.
                long offset = (long)(sector + 1) * mSectorSize;
                if (sector < 0 || offset >= mFile.Length)
                    throw new IOException("Compound file sector " + sector + " is out of range");
                return (int)offset;
            }

            /// <summary>Concatenates a FAT chain; size -1 takes every sector of the chain.</summary>
            private sbyte[] readChain(int start, int size)
            {
                MemoryStream data = new MemoryStream();
                int sector = start;
                int guard = 0;
                // Stops at the first negative FAT value (end of chain or another marker), or once
                // size bytes are gathered when a size is given.
                while (sector >= 0 && (size < 0 || data.Length < size))
                {
                    // A chain with more steps than the FAT has entries must revisit a sector, so
                    // the guard turns a cycle into an error instead of an endless loop.
                    if (sector >= mFat.Length || guard++ > mFat.Length)
                        throw new IOException("Broken sector chain in compound file");
                    int offset = sectorOffset(sector);
                    // The last sector may be cut short by the end of the file.
                    int count = Math.Min(mSectorSize, mFile.Length - offset);
                    data.Write((byte[])(Array)mFile, offset, count);
                    sector = mFat[sector];
                }
                return trim(data, size);
            }

            private sbyte[] readMiniChain(int start, int size)
            {
                MemoryStream data = new MemoryStream();
                int sector = start;
                int guard = 0;
                while (sector >= 0 && data.Length < size)
                {
                    if (sector >= mMiniFat.Length || guard++ > mMiniFat.Length)
                        throw new IOException("Broken mini sector chain in compound file");
                    // Mini sectors are addressed inside the mini stream, not the file, so there is
                    // no header offset: mini sector 5 starts at byte 320.
                    int offset = sector * POIFSConstants.SMALL_BLOCK_SIZE;
                    int count = Math.Min(POIFSConstants.SMALL_BLOCK_SIZE, mMiniStream.Length - offset);
                    // A count of zero or less means the sector lies past the end of the mini
                    // stream.
                    if (count <= 0)
                        throw new IOException("Mini sector " + sector + " is out of range");
                    data.Write((byte[])(Array)mMiniStream, offset, count);
                    sector = mMiniFat[sector];
                }
                return trim(data, size);
            }

            private static sbyte[] trim(MemoryStream data, int size)
            {
                // Too few bytes is an error, and extra bytes from the last sector are cut off. A
                // 100-byte stream spread over two 64-byte mini sectors collects 128 bytes and is
                // trimmed to 100.
                if (size >= 0 && data.Length < size)
                    throw new IOException("Compound file stream is shorter than its size");
                byte[] bytes = data.ToArray();
                if (size >= 0 && bytes.Length > size)
                    Array.Resize(ref bytes, size);
                return (sbyte[])(Array)bytes;
            }

            private static int[] toInts(sbyte[] data)
            {
                // Trailing bytes that do not fill a whole int are dropped.
                int[] result = new int[data.Length / 4];
                for (int i = 0; i < result.Length; i++)
                    result[i] = LittleEndian.getInt(data, i * 4);
                return result;
            }

            /// <summary>Adds the entries of the sibling tree under index to the storage.</summary>
            private void readChildren(DirectoryNode parent, int index)
            {
                // A negative link or an index past the directory's end adds nothing, with no error
                // raised.
                if (index < 0 || (index + 1) * POIFSConstants.PROPERTY_SIZE > mDirectory.Length)
                    return;
                if (!mVisited.Add(index))
                    throw new IOException("Loop in compound file directory");
                int offset = index * POIFSConstants.PROPERTY_SIZE;
                sbyte type = mDirectory[offset + PropertyConstants_Fields.PROPERTY_TYPE_OFFSET];
                // Offsets 0x44 and 0x48 hold the left and right sibling indices, the same ones
                // Property writes as PreviousIndex and NextIndex.
                int left = LittleEndian.getInt(mDirectory, offset + 0x44);
                int right = LittleEndian.getInt(mDirectory, offset + 0x48);

                // The tree is visited in order (left subtree, this entry, right subtree), so
                // siblings are added in the tree's sorted order.
                readChildren(parent, left);
                // Entries of any other type add nothing themselves, but their left and right
                // subtrees are still walked.
                if (type == PropertyConstants_Fields.DIRECTORY_TYPE)
                {
                    DirectoryProperty property = new DirectoryProperty(index, mDirectory, offset);
                    DirectoryNode node = new DirectoryNode(property, parent);
                    parent.addRead(node, property);
                    readChildren(node, property.ChildIndex);
                }
                else if (type == PropertyConstants_Fields.DOCUMENT_TYPE)
                {
                    DocumentProperty property = new DocumentProperty(index, mDirectory, offset);
                    int size = property.Size;
                    // The size decides where the data lives, using the same 4096-byte cutoff the
                    // writer applies.
                    sbyte[] data = size < MINI_STREAM_CUTOFF
                        ? readMiniChain(property.StartBlock, size)
                        : readChain(property.StartBlock, size);
                    parent.addRead(new DocumentNode(property, parent, (byte[])(Array)data), property);
                }
                readChildren(parent, right);
            }
        }

        #endregion

        #region Writing

        /// <summary>Writes the whole file system to the stream as a version 3 compound file.</summary>
        public void writeFilesystem(Stream output)
        {
            // Directory order: the root, then every entry depth first.
            List<Property> properties = new List<Property>();
            List<DocumentNode> documents = new List<DocumentNode>();
            List<DirectoryNode> directories = new List<DirectoryNode>();
            // collect puts the root at position 0, which makes it directory entry 0.
            collect(mRoot, properties, documents, directories);
            // Indices have to be assigned before linkChildren runs, because setPreviousChild and
            // setNextChild copy the child's Index at the moment they are called.
            for (int i = 0; i < properties.Count; i++)
                properties[i].Index = i;
            foreach (DirectoryNode directory in directories)
                linkChildren(directory.DirProperty);

            // Stream data: small streams go to the mini stream, the others to sectors.
            MemoryStream miniStream = new MemoryStream();
            List<int> miniFat = new List<int>();
            List<byte[]> bigData = new List<byte[]>();
            List<DocumentProperty> bigProperties = new List<DocumentProperty>();
            foreach (DocumentNode document in documents)
            {
                byte[] data = document.getData();
                DocumentProperty property = document.DocProperty;
                // The size is taken from the data as it is now, so the directory entry always
                // matches the bytes written.
                property.setSize(data.Length);
                if (data.Length == 0)
                {
                    // An empty stream takes no sectors at all.
                    property.StartBlock = POIFSConstants.END_OF_CHAIN;
                }
                else if (data.Length < MINI_STREAM_CUTOFF)
                {
                    // A 100-byte stream needs 2 mini blocks. If the mini FAT already has k
                    // entries, the stream starts at k with entries [k+1, END_OF_CHAIN], and 28
                    // zero bytes pad it so the next stream starts on a block boundary.
                    int blocks = (data.Length + POIFSConstants.SMALL_BLOCK_SIZE - 1) / POIFSConstants.SMALL_BLOCK_SIZE;
                    property.StartBlock = miniFat.Count;
                    for (int i = 0; i < blocks; i++)
                        miniFat.Add(i == blocks - 1 ? POIFSConstants.END_OF_CHAIN : miniFat.Count + 1);
                    miniStream.Write(data, 0, data.Length);
                    miniStream.Write(new byte[blocks * POIFSConstants.SMALL_BLOCK_SIZE - data.Length], 0,
                        blocks * POIFSConstants.SMALL_BLOCK_SIZE - data.Length);
                }
                else
                {
                    bigData.Add(data);
                    bigProperties.Add(property);
                }
            }

            const int sectorSize = POIFSConstants.BIG_BLOCK_SIZE;
            byte[] miniFatBytes = intsToBytes(miniFat, sectorSize);
            // The directory is rounded up to a multiple of 4 entries, which is one 512-byte
            // sector. For example, 5 entries become 8 entries and 1024 bytes.
            byte[] directoryBytes = new byte[((properties.Count + 3) / 4) * 4 * POIFSConstants.PROPERTY_SIZE];

            // Sector layout: big streams, mini stream, mini FAT, directory, FAT, DIFAT.
            List<int> chainStarts = new List<int>();
            List<int> chainLengths = new List<int>();
            // next is the first free sector number. addChain reserves sectors in the same order in
            // which they are written later.
            int next = 0;
            foreach (byte[] data in bigData)
                next = addChain(chainStarts, chainLengths, next, sectors(data.Length, sectorSize));
            int miniStreamStart = next;
            next = addChain(chainStarts, chainLengths, next, sectors((int)miniStream.Length, sectorSize));
            int miniFatStart = next;
            int miniFatSectors = sectors(miniFatBytes.Length, sectorSize);
            next = addChain(chainStarts, chainLengths, next, miniFatSectors);
            int directoryStart = next;
            next = addChain(chainStarts, chainLengths, next, sectors(directoryBytes.Length, sectorSize));

            int perFat = sectorSize / 4;
            int perDifat = perFat - 1;
            int fatSectors = 0, difatSectors = 0;
            // The FAT needs an entry for every sector, including its own sectors and the DIFAT
            // sectors, so the counts are repeated until they settle. With next = 255: 2 FAT
            // sectors, then (257+127)/128 = 3, then (258+127)/128 = 3, and the loop stops.
            while (true)
            {
                int needFat = (next + fatSectors + difatSectors + perFat - 1) / perFat;
                // The header lists only _max_bats_in_header FAT sectors. Any beyond that go into
                // DIFAT sectors at perDifat each.
                int needDifat = needFat > HeaderBlockConstants_Fields._max_bats_in_header
                    ? (needFat - HeaderBlockConstants_Fields._max_bats_in_header + perDifat - 1) / perDifat : 0;
                if (needFat == fatSectors && needDifat == difatSectors)
                    break;
                fatSectors = needFat;
                difatSectors = needDifat;
            }
            int fatStart = next;
            int difatStart = fatStart + fatSectors;
            int totalSectors = difatStart + difatSectors;

            // Entries past the last used sector stay UNUSED_BLOCK.
            int[] fat = new int[fatSectors * perFat];
            for (int i = 0; i < fat.Length; i++)
                fat[i] = POIFSConstants.UNUSED_BLOCK;
            for (int c = 0; c < chainStarts.Count; c++)
            {
                // Every chain is contiguous, so each sector points to the next one and the last
                // holds END_OF_CHAIN.
                for (int i = 0; i < chainLengths[c]; i++)
                    fat[chainStarts[c] + i] = i == chainLengths[c] - 1 ? POIFSConstants.END_OF_CHAIN : chainStarts[c] + i + 1;
            }
            for (int i = 0; i < fatSectors; i++)
                fat[fatStart + i] = FAT_SECT;
            for (int i = 0; i < difatSectors; i++)
                fat[difatStart + i] = DIFAT_SECT;

            // Directory entries, with the start sectors now known.
            int chain = 0;
            // chainStarts[c] belongs to bigProperties[c] because the big streams' chains were
            // added first, in the same order. Each of those streams is at least 4096 bytes long,
            // so none was skipped by addChain.
            foreach (DocumentProperty property in bigProperties)
                property.StartBlock = chainStarts[chain++];
            RootProperty root = (RootProperty)mRoot.DirProperty;
            // The mini stream was padded to whole 64-byte blocks, so this division has no
            // remainder.
            int miniBlocks = (int)(miniStream.Length / POIFSConstants.SMALL_BLOCK_SIZE);
            root.setSize(miniBlocks);
            root.StartBlock = miniBlocks == 0 ? POIFSConstants.END_OF_CHAIN : miniStreamStart;
            sbyte[] directoryData = (sbyte[])(Array)directoryBytes;
            for (int i = 0; i < directoryBytes.Length / POIFSConstants.PROPERTY_SIZE; i++)
            {
                // Padding entries are all zeros except the sibling and child links, which are set
                // to NO_INDEX.
                if (i < properties.Count)
                {
                    properties[i].writeData(directoryData, i * POIFSConstants.PROPERTY_SIZE);
                }
                else
                {
                    LittleEndian.putInt(directoryData, i * POIFSConstants.PROPERTY_SIZE + 0x44, Property.NO_INDEX);
                    LittleEndian.putInt(directoryData, i * POIFSConstants.PROPERTY_SIZE + 0x48, Property.NO_INDEX);
                    LittleEndian.putInt(directoryData, i * POIFSConstants.PROPERTY_SIZE + 0x4C, Property.NO_INDEX);
                }
            }

            // Header.
            sbyte[] header = new sbyte[HEADER_SIZE];
            LittleEndian.putLong(header, HeaderBlockConstants_Fields._signature_offset, HeaderBlockConstants_Fields._signature);
            // Minor version, major version 3, the byte order mark, a sector shift of 9 (the
            // 512-byte size read() accepts) and a mini sector shift of 6 (64 bytes).
            LittleEndian.putShort(header, 0x18, (short)0x3E);
            LittleEndian.putShort(header, 0x1A, (short)3);
            LittleEndian.putShort(header, 0x1C, unchecked((short)0xFFFE));
            LittleEndian.putShort(header, 0x1E, (short)9);
            LittleEndian.putShort(header, 0x20, (short)6);
            LittleEndian.putInt(header, HeaderBlockConstants_Fields._bat_count_offset, fatSectors);
            LittleEndian.putInt(header, HeaderBlockConstants_Fields._property_start_offset, directoryStart);
            LittleEndian.putInt(header, 0x38, MINI_STREAM_CUTOFF);
            // Without a mini FAT, its start is END_OF_CHAIN and its count is 0.
            LittleEndian.putInt(header, HeaderBlockConstants_Fields._sbat_start_offset, miniFatSectors == 0 ? POIFSConstants.END_OF_CHAIN : miniFatStart);
            LittleEndian.putInt(header, HeaderBlockConstants_Fields._sbat_block_count_offset, miniFatSectors);
            LittleEndian.putInt(header, HeaderBlockConstants_Fields._xbat_start_offset, difatSectors == 0 ? POIFSConstants.END_OF_CHAIN : difatStart);
            LittleEndian.putInt(header, HeaderBlockConstants_Fields._xbat_count_offset, difatSectors);
            for (int i = 0; i < HeaderBlockConstants_Fields._max_bats_in_header; i++)
                LittleEndian.putInt(header, HeaderBlockConstants_Fields._bat_array_offset + i * 4, i < fatSectors ? fatStart + i : POIFSConstants.UNUSED_BLOCK);

            // The write order must match the layout above exactly. Each part is padded to whole
            // sectors so that its sector numbers line up with the FAT.
            output.Write((byte[])(Array)header, 0, HEADER_SIZE);
            foreach (byte[] data in bigData)
                writePadded(output, data, sectorSize);
            writePadded(output, miniStream.ToArray(), sectorSize);
            writePadded(output, miniFatBytes, sectorSize);
            writePadded(output, directoryBytes, sectorSize);
            output.Write(intsToBytes(fat, sectorSize), 0, fatSectors * sectorSize);
            // DIFAT sectors: the FAT sectors past the header's 109, then the next DIFAT sector.
            for (int d = 0; d < difatSectors; d++)
            {
                List<int> entries = new List<int>();
                for (int i = 0; i < perDifat; i++)
                {
                    // DIFAT sector d lists FAT indices starting at 109 + d*127. Slots past the
                    // last FAT sector are UNUSED_BLOCK.
                    int fatIndex = HeaderBlockConstants_Fields._max_bats_in_header + d * perDifat + i;
                    entries.Add(fatIndex < fatSectors ? fatStart + fatIndex : POIFSConstants.UNUSED_BLOCK);
                }
                // The last DIFAT sector ends the chain, and every other one points to the sector
                // right after it.
                entries.Add(d == difatSectors - 1 ? POIFSConstants.END_OF_CHAIN : difatStart + d + 1);
                output.Write(intsToBytes(entries, sectorSize), 0, sectorSize);
            }
            output.Flush();
        }

        private static void collect(DirectoryNode directory, List<Property> properties,
            List<DocumentNode> documents, List<DirectoryNode> directories)
        {
            // Each storage comes before its contents, and entries keep EntryList order, so the
            // indices follow a depth-first walk.
            properties.Add(directory.DirProperty);
            directories.Add(directory);
            foreach (Entry entry in directory.EntryList)
            {
                if (entry is DirectoryNode)
                {
                    collect((DirectoryNode)entry, properties, documents, directories);
                }
                else
                {
                    properties.Add(((DocumentNode)entry).DocProperty);
                    documents.Add((DocumentNode)entry);
                }
            }
        }

        /// <summary>
        /// Links the children of a storage into a balanced binary tree in the directory's name
        /// order. It is a valid red-black tree: the nodes of the deepest level are red, all
        /// others black, so every path holds the same number of black nodes.
        /// </summary>
        private static void linkChildren(DirectoryProperty directory)
        {
            List<Property> children = new List<Property>(directory.ChildList);
            // Children are sorted by CompareNames, the order read() relies on when it walks the
            // tree in order.
            children.Sort((a, b) => Property.CompareNames(a.Name, b.Name));
            Dictionary<Property, int> depths = new Dictionary<Property, int>();
            Property top = link(children, 0, children.Count, 0, depths);
            int deepest = 0;
            foreach (int depth in depths.Values)
                deepest = Math.Max(deepest, depth);
            foreach (KeyValuePair<Property, int> node in depths)
                node.Key.NodeColor = (sbyte)(node.Value == deepest && deepest > 0 ? 0 : 1);
            // A storage with no children gets NO_INDEX.
            directory.ChildIndex = top == null ? Property.NO_INDEX : top.Index;
        }

        private static Property link(List<Property> sorted, int from, int to, int depth, Dictionary<Property, int> depths)
        {
            if (from >= to)
                return null;
            // With sorted children A, B, C, B becomes the top at depth 0 and A and C sit at depth
            // 1, so A and C are coloured red.
            int middle = (from + to) / 2;
            Property node = sorted[middle];
            depths[node] = depth;
            node.setPreviousChild(link(sorted, from, middle, depth + 1, depths));
            node.setNextChild(link(sorted, middle + 1, to, depth + 1, depths));
            return node;
        }

        private static int sectors(int bytes, int sectorSize)
        {
            // Rounds up: 0 bytes gives 0 sectors, 512 gives 1, and 513 gives 2.
            return (bytes + sectorSize - 1) / sectorSize;
        }

        private static int addChain(List<int> starts, List<int> lengths, int next, int count)
        {
            // A zero-length chain takes no sectors and is not recorded, so it gets no FAT entries.
            if (count > 0)
            {
                starts.Add(next);
                lengths.Add(count);
            }
            return next + count;
        }

        /// <summary>The values in whole sectors; the rest of the last sector is marked unused.</summary>
        private static byte[] intsToBytes(IList<int> values, int sectorSize)
        {
            // For example, 3 ints fill one 512-byte sector, and the other 125 slots hold
            // UNUSED_BLOCK.
            byte[] bytes = new byte[sectors(values.Count * 4, sectorSize) * sectorSize];
            for (int i = 0; i < bytes.Length / 4; i++)
                LittleEndian.putInt(bytes, i * 4, i < values.Count ? values[i] : POIFSConstants.UNUSED_BLOCK);
            return bytes;
        }

        private static void writePadded(Stream output, byte[] data, int sectorSize)
        {
            output.Write(data, 0, data.Length);
            // Zero bytes fill the last sector, so the next part starts on a sector boundary.
            int pad = sectors(data.Length, sectorSize) * sectorSize - data.Length;
            if (pad > 0)
                output.Write(new byte[pad], 0, pad);
        }

        #endregion
    }
}
