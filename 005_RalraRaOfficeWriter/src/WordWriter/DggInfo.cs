/*
 * Reads, builds and writes the Office Art drawing group of a Word document as a tree of Escher
 * records. The loading constructor parses a run of top-level records, each followed by one extra
 * byte that is kept per record and written back by writeTo, and then recursiveRead walks the tree
 * to find the blip store, the two drawing records, their shape groups, the solver container and
 * any watermark shapes. The parameterless constructor builds a fresh tree through init instead.
 * Shape and blip methods add records to the default or header group and raise the drawing, cluster
 * and Dgg counters together. updateBlipStorage writes the data of blips added since loading and
 * sets their offsets, so it has to run before writeTo for those offsets to be serialized.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Holds the Office Art drawing group (Dgg) of a Word document: the drawing records,
    /// the blip store, the default and header shape groups, and any watermark shapes.</summary>
    internal sealed class DggInfo : IWordDump
    {
        #region Constants

        /// <summary>
        /// Name prefix that readShape looks for to spot a picture watermark. addImage writes it
        /// followed by the 1-based slot number and a null character.
        /// </summary>
        public const string IMG_NAME = "WordPictureWatermark";
        /// <summary>
        /// Name prefix that readShape looks for to spot a text watermark.
        /// </summary>
        public const string TEXT_NAME = "PowerPlusWaterMarkObject";
        /// <summary>
        /// Values held in _watermarkType. The field starts at zero, so WATERMARK_NONE stays in
        /// place until readShape recognizes a watermark.
        /// </summary>
        public const int WATERMARK_IMAGE = 1;
        public const int WATERMARK_NONE = 0;
        public const int WATERMARK_TEXT = 2;

        #endregion Constants

        #region Fields

        /// <summary>
        /// FSPA table of the header document, which ShapeRecords matches against the watermark
        /// shape ids. The parameterless constructor leaves it null.
        /// </summary>
        private readonly Shapes _hdrShapes;
        /// <summary>
        /// Bytes holding the blip data. recursiveRead reads BSE sub records from it at each
        /// record's offset, and it is null for a newly built group.
        /// </summary>
        private readonly sbyte[] _mainStream;
        /// <summary>
        /// Number of blips in the store when it was loaded. updateBlipStorage writes only blips at
        /// or after this index. It is zero for a new group.
        /// </summary>
        private int _blipStartIndex;
        private EscherContainerRecord _blipStorage;
        private EscherDggRecord.FileIdCluster _cluster;
        private EscherDgRecord _defaultDg;
        private EscherContainerRecord _defaultShapeGroup;
        private EscherContainerRecord _defaultSolverContainer;
        private EscherDggRecord _dgg;
        private bool _forWatermark;
        private EscherDggRecord.FileIdCluster _headerCluster;
        private EscherDgRecord _headerDefaultDg;
        private EscherContainerRecord _headerDefaultShapeGroup;
        /// <summary>
        /// Watermark shape containers indexed by slot, so slot 0 holds the shape whose name ends in
        /// 1. Slots with no shape stay null.
        /// </summary>
        private EscherContainerRecord[] _watermarkShapes;
        private int _watermarkType;
        private readonly List<EscherBSESubRecord> _blipList = new List<EscherBSESubRecord>();
        private readonly List<EscherRecord> _records = new List<EscherRecord>();
        /// <summary>
        /// The byte read after each top-level record, keyed by the record object. A null value
        /// marks a record whose trailing byte would lie past the end of the given range, and
        /// writeTo then writes no byte for it.
        /// </summary>
        private readonly IDictionary<EscherRecord, sbyte?> _undocSuffixes = new Dictionary<EscherRecord, sbyte?>();

        #endregion Fields

        /// <summary>Reads the drawing group records from the given stream.</summary>
        /// <param name="aStream">stream holding the records</param>
        /// <param name="aOffset">offset of the first record</param>
        /// <param name="aSize">number of bytes taken by the records</param>
        /// <param name="headerShapes">shapes of the header document</param>
        /// <param name="mainStream">stream holding the blip data</param>
        public DggInfo(sbyte[] aStream, int aOffset, int aSize, Shapes headerShapes, sbyte[] mainStream)
        {
            _mainStream = mainStream;
            _hdrShapes = headerShapes;
            DefaultEscherRecordFactory factory = new DefaultEscherRecordFactory();
            // Exclusive end of the record range.
            int end = aOffset + aSize;
            // The first record is read outside the loop, so its trailing byte is stored without
            // checking it against end.
            EscherRecord record = factory.createRecord(aStream, aOffset);
            int bytesRead = record.fillFields(aStream, aOffset, factory);
            _records.Add(record);
            // Counts the extra byte that follows each record, so aOffset - 1 then points at it. A
            // record at offset 100 that fills 40 bytes moves aOffset to 141, and its suffix is
            // read at 140.
            bytesRead++;
            aOffset += bytesRead;
            sbyte suffix = aStream[aOffset - 1];
            _undocSuffixes[record] = suffix;
            while (aOffset < end)
            {
                try
                {
                    record = factory.createRecord(aStream, aOffset);
                }
                catch (NullReferenceException)
                {
                    break;
                }
                bytesRead = record.fillFields(aStream, aOffset, factory);
                _records.Add(record);
                bytesRead++;
                aOffset += bytesRead;
                // The suffix is stored only when it falls inside the range. Otherwise null is
                // stored so that nothing is written for this record.
                if (aOffset <= end)
                {
                    suffix = aStream[aOffset - 1];
                    _undocSuffixes[record] = suffix;
                }
                else
                {
                    _undocSuffixes[record] = null;
                }
            }
            // Allocated before recursiveRead because readShape stores watermark shapes into it.
            // ensureCapacity grows it when a name gives a higher slot.
            _watermarkShapes = new EscherContainerRecord[3];
            recursiveRead(_records);
        }

        /// <summary>Creates a new, empty drawing group.</summary>
        public DggInfo()
        {
            _forWatermark = false;
            init();
        }

        #region Properties

        public int BlipStartIndex
        {
            get { return _blipStartIndex; }
        }

        public sbyte[] MainStream
        {
            get { return _mainStream; }
        }

        public IList<EscherBSESubRecord> BlipList
        {
            get { return _blipList; }
        }

        /// <summary>
        /// The first access creates the blip store and inserts it into the first top-level record,
        /// so reading this property can change the tree.
        /// </summary>
        private EscherContainerRecord BlipStorage
        {
            get
            {
                initBlipStorage();
                return _blipStorage;
            }
        }

        /// <summary>
        /// May discard and rebuild the whole tree through hydrateDefaultDg when no default drawing
        /// record was found.
        /// </summary>
        public EscherDgRecord DefaultDg
        {
            get
            {
                hydrateDefaultDg();
                return _defaultDg;
            }
        }

        /// <summary>
        /// Also makes sure the default drawing exists first, then creates the header drawing group
        /// if it is missing.
        /// </summary>
        public EscherDgRecord HeaderDefaultDg
        {
            get
            {
                hydrateHeaderDefaultDg();
                return _headerDefaultDg;
            }
        }

        public EscherDggRecord DggRoot
        {
            get { return _dgg; }
        }

        public EscherDggRecord.FileIdCluster DefaultCluster
        {
            get { return _cluster; }
        }

        public int WatermarkType
        {
            get { return _watermarkType; }
        }

        /// <summary>
        /// Built from watermark slot 0. It goes through BlipStorage, which can insert an empty
        /// store.
        /// </summary>
        public ImageWatermarkInfo ImageWatermarkInfo
        {
            get
            {
                FSPANode[] shapeRecords = ShapeRecords;
                return new ImageWatermarkInfo(_watermarkShapes[0], BlipStorage, this, shapeRecords);
            }
        }

        public TextWatermarkInfo TextWatermarkInfo
        {
            get
            {
                FSPANode[] shapeRecords = ShapeRecords;
                return new TextWatermarkInfo(_watermarkShapes[0], shapeRecords);
            }
        }

        /// <summary>Gets the header FSPA nodes that belong to the watermark shapes, in watermark order.</summary>
        public FSPANode[] ShapeRecords
        {
            get
            {
                // The result is sized to the watermark array. Slots with no matching FSPA node
                // stay null.
                FSPANode[] result = new FSPANode[_watermarkShapes.Length];
                for (int i = 0; i < _hdrShapes.Length; i++)
                {
                    // The node's buffer is read as a FileShapeAddress and matched on its ShapeID.
                    FSPANode node = (FSPANode)_hdrShapes.getProperty(i);
                    FileShapeAddress address = (FileShapeAddress)node.Buffer;
                    // The inner loop stops at the first empty slot, so watermark shapes after a
                    // gap are never matched.
                    for (int j = 0; j < _watermarkShapes.Length && _watermarkShapes[j] != null; j++)
                    {
                        // Expects the sp record to be child 0 of each watermark container, which
                        // is the order addImage builds.
                        EscherSpRecord sp = (EscherSpRecord)_watermarkShapes[j].getChild(0);
                        int shapeId = sp.ShapeId;
                        if (address.ShapeID == shapeId)
                        {
                            result[j] = node;
                            // A node fills the first slot whose id matches. A later node with the
                            // same id overwrites that slot.
                            break;
                        }
                    }
                }
                return result;
            }
        }

        public bool ForWatermark
        {
            get { return _forWatermark; }
        }

        public EscherContainerRecord DefaultShapeGroup
        {
            get { return _defaultShapeGroup; }
        }

        #endregion Properties

        #region Debugging

        /// <summary>
        /// Dumps the top-level records and the per-record suffix bytes.
        /// </summary>
        public void WordDump(DumpToXml dumper, uint count)
        {
            dumper.StartVariable<DggInfo>(this, "", count);
            dumper.DumpEnumerable<EscherRecord>("Records", "", _records);
            dumper.DumpSimpleDictionary<EscherRecord, sbyte?>("UndocSuffixes", "", _undocSuffixes);
            dumper.EndVariable();
        }

        public string ToDebugString()
        {
            StringBuilder builder = new StringBuilder(GetType().FullName);
            builder.Append(": \n");
            // Lists every top-level record, then its suffix bytes in the same order as hex.
            foreach (EscherRecord record in _records)
            {
                builder.Append(record + "\n");
            }
            builder.Append("\t_undocSuffixes in DggInfo: ");
            foreach (EscherRecord record in _records)
            {
                // A record with no entry is shown as null, like a record whose value is null.
                sbyte? suffix;
                _undocSuffixes.TryGetValue(record, out suffix);
                if (suffix.HasValue)
                {
                    builder.Append(SAHexDump.toHex(suffix.Value) + " ");
                }
                else
                {
                    builder.Append("null ");
                }
            }
            builder.Append("\n");
            return builder.ToString();
        }

        #endregion Debugging

        #region Creation

        /// <summary>
        /// Order matters here. createDggRoot puts the Dgg container at _records[0], which
        /// initBlipStorage and createMainDrawingGroup both rely on.
        /// </summary>
        private void init()
        {
            createDggRoot();
            createMainDrawingGroup();
            _blipStartIndex = 0;
            // A new group starts with three empty watermark slots.
            _watermarkShapes = new EscherContainerRecord[3];
        }

        private void createMainDrawingGroup()
        {
            // LastMSOSPID starts at 1024, and the container is appended to _records after the Dgg
            // container.
            EscherContainerRecord drawingGroup = createDrawingGroup(1024, 16);
            _defaultDg = (EscherDgRecord)drawingGroup.getChild(0);
            // The group shape gets id 1024, the value recursiveRead uses to recognize the default
            // shape group.
            _defaultShapeGroup = createShapeGroup(drawingGroup, _defaultDg.LastMSOSPID);
            EscherContainerRecord shape = new EscherContainerRecord();
            shape.RecordId = -4092;     // SpContainer
            shape.Options = 15;
            // The extra shape gets the next id, 1025 for a new group.
            _defaultDg.LastMSOSPID = _defaultDg.LastMSOSPID + 1;
            createFakeShapeRecord(shape, _defaultDg.LastMSOSPID);
            drawingGroup.addChildRecord(shape);
            _defaultSolverContainer = createSolverGroup();
            drawingGroup.addChildRecord(_defaultSolverContainer);
            // createDggRoot leaves both cluster slots null. Slot 0 is filled here and becomes the
            // default cluster.
            EscherDggRecord.FileIdCluster[] clusters = DggRoot.FileIdClusters;
            clusters[0] = new EscherDggRecord.FileIdCluster(1, 2);
            _cluster = clusters[0];
        }

        private void createHeaderDrawingGroup()
        {
            // Does nothing when a header drawing record already exists, whether it was loaded or
            // created earlier.
            if (_headerDefaultDg == null)
            {
                // LastMSOSPID starts at 2048, so the group shape id matches recursiveRead's header
                // test and the header drawing record has bit 2048 set.
                EscherContainerRecord drawingGroup = createDrawingGroup(2048, 32);
                _headerDefaultDg = (EscherDgRecord)drawingGroup.getChild(0);
                _headerDefaultShapeGroup = createShapeGroup(drawingGroup, _headerDefaultDg.LastMSOSPID);
                _dgg.DrawingsSaved += 1;
                _dgg.NumShapesSaved += 1;
                EscherDggRecord.FileIdCluster[] clusters = DggRoot.FileIdClusters;
                int count = clusters.Length;
                // A loaded Dgg may carry fewer than two clusters. The array is replaced by a
                // two-slot array that keeps the existing first cluster, and slot 0 stays null when
                // there was none.
                if (count < 2)
                {
                    clusters = new EscherDggRecord.FileIdCluster[2];
                    if (count == 1)
                    {
                        clusters[0] = DggRoot.FileIdClusters[0];
                    }
                    DggRoot.FileIdClusters = clusters;
                }
                clusters[1] = new EscherDggRecord.FileIdCluster(2, 2);
                _headerCluster = clusters[1];
            }
        }

        #endregion Creation

        #region Blip storage

        /// <summary>
        /// The index is 0-based, unlike the 1-based index returned by addImageToStorage. An
        /// out-of-range index gives null.
        /// </summary>
        public EscherBSERecord getBSERecord(int index)
        {
            initBlipStorage();
            if (_blipStorage == null)
            {
                return null;
            }
            if (index < 0 || index >= _blipStorage.ChildRecords.Count)
            {
                return null;
            }
            return (EscherBSERecord)_blipStorage.getChild(index);
        }

        /// <summary>
        /// Inserts the store at position 1 of the first top-level record, which is right after the
        /// Dgg record in a tree built by createDggRoot. It expects _records to be non-empty with a
        /// container first.
        /// </summary>
        private void initBlipStorage()
        {
            if (_blipStorage == null)
            {
                _blipStorage = new EscherContainerRecord();
                _blipStorage.RecordId = -4095;      // BStoreContainer
                _blipStorage.Options = 31;
                ((EscherContainerRecord)_records[0]).insertChildRecord(1, _blipStorage);
            }
        }

        /// <summary>
        /// May create and insert an empty store before returning its children.
        /// </summary>
        public IList<EscherRecord> getBSERecords()
        {
            return BlipStorage.ChildRecords;
        }

        /// <summary>Adds a picture watermark shape to the default shape group.</summary>
        /// <returns>the id of the new shape</returns>
        public int addImage(PictureDescriptor pic, bool washout, int index)
        {
            // The returned blip index is 1-based and goes into the first property of the new
            // options record.
            int blipIndex = addImageToStorage(pic);
            EscherContainerRecord shape = new EscherContainerRecord();
            shape.Options = 15;
            shape.RecordId = -4092;
            // index must fall inside _watermarkShapes, which has three slots unless ensureCapacity
            // grew it.
            _watermarkShapes[index] = shape;
            EscherSpRecord sp = pic.ShapeRecord;
            // The drawing record's last id and shape count, the default cluster and the Dgg
            // saved-shape count are raised together, the same steps incrementShapeID takes.
            _defaultDg.LastMSOSPID = _defaultDg.LastMSOSPID + 1;
            _defaultDg.NumShapes = _defaultDg.NumShapes + 1;
            _cluster.incrementShapeId();
            sp.ShapeId = _defaultDg.LastMSOSPID;
            shape.addChildRecord(sp);
            _dgg.NumShapesSaved = _dgg.NumShapesSaved + 1;
            // The new options record takes properties 0 to 3 from the picture's own options in
            // order. The optional washout pair goes between 2 and 3.
            EscherOptRecord picOpt = pic.OptionsRecord;
            EscherOptRecord opt = new EscherOptRecord();
            opt.RecordId = picOpt.RecordId;
            EscherSimpleProperty blipProperty = (EscherSimpleProperty)picOpt.getEscherProperty(0);
            blipProperty.PropertyValue = blipIndex;
            opt.addEscherProperty(blipProperty);
            opt.Options = picOpt.Options;
            EscherComplexProperty nameProperty = (EscherComplexProperty)picOpt.getEscherProperty(1);
            // The name property keeps its id but gets fixed data.
            nameProperty.ComplexData = new sbyte[] { 66, 0, 108, 0, 105, 0, 112, 0, 50, 0, 0, 0 };
            opt.addEscherProperty(nameProperty);
            opt.addEscherProperty(picOpt.getEscherProperty(2));
            if (washout)
            {
                opt.addEscherProperty(new EscherSimpleProperty((short)264, 19661));
                opt.addEscherProperty(new EscherSimpleProperty((short)265, 22938));
            }
            opt.addEscherProperty(picOpt.getEscherProperty(3));
            try
            {
                // Appends the watermark name, for example "WordPictureWatermark1" for index 0,
                // which readShape parses back to slot 0.
                opt.addEscherProperty(new EscherComplexProperty((short)-15488, SupportClass.ToSByteArray(Encoding.GetEncoding(StorageFactory.UnicodeEncodingString).GetBytes(IMG_NAME + (index + 1) + "\0"))));
            }
            catch (IOException)
            {
            }
            opt.addEscherProperty(new EscherBoolProperty(959, 2097184));
            shape.addChildRecord(opt);
            UnknownEscherRecord tertiaryOpt = new UnknownEscherRecord();
            // Fixed tertiary options data copied in as raw bytes.
            tertiaryOpt.Data = new sbyte[] { -65, 1, 0, 0, 96, 0, -113, 3, 2, 0, 0, 0, -112, 3, 0, 0, 0, 0, -111, 3, 2, 0, 0, 0, -110, 3, 0, 0, 0, 0, -65, 3, 0, 0, 0, -128 };
            tertiaryOpt.Options = 99;
            tertiaryOpt.RecordId = -3806;
            shape.addChildRecord(tertiaryOpt);
            EscherClientAnchorRecord anchor = new EscherClientAnchorRecord();
            shape.addChildRecord(anchor);
            EscherClientDataRecord clientData = new EscherClientDataRecord();
            clientData.RemainingData = new sbyte[] { 1, 0, 0, 0 };
            shape.addChildRecord(clientData);
            // The shape goes into the default shape group, so that group must already exist.
            _defaultShapeGroup.addChildRecord(shape);
            // This is the same id that was given to the sp record.
            return _defaultDg.LastMSOSPID;
        }

        public int addImageToStorage(PictureDescriptor pic)
        {
            EscherBSERecord bse = pic.BSERecord;
            return addImageToStorage(bse);
        }

        /// <summary>Adds the blip to the blip store unless one with the same uid is already there.</summary>
        /// <returns>the 1-based index of the blip in the store</returns>
        public int addImageToStorage(EscherBSERecord bse)
        {
            sbyte[] uid = bse.Uid;
            // Blips are matched by their uid bytes. A null uid never matches, so such a blip is
            // always added.
            for (int i = 0; i < BlipStorage.ChildRecords.Count; i++)
            {
                EscherBSERecord existing = (EscherBSERecord)_blipStorage.getChild(i);
                if (uid != null && existing.Uid != null && uid.Length == existing.Uid.Length)
                {
                    int j = 0;
                    while (j < uid.Length && uid[j] == existing.Uid[j])
                    {
                        j++;
                    }
                    if (j == uid.Length)
                    {
                        // On a match the existing entry's reference count goes up and the given
                        // record is not added. For a match at i = 2 the method returns 3.
                        existing.Ref = existing.Ref + 1;
                        return i + 1;
                    }
                }
            }
            // The sub record is taken before hideSub is called and is kept in _blipList.
            EscherBSESubRecord subRecord = bse.SubRecord;
            bse.hideSub();
            bse.Unused2 = 0;
            bse.Unused3 = 0;
            BlipStorage.addChildRecord(bse);
            _blipList.Add(subRecord);
            // The new blip sits at the end, so the count is its 1-based index.
            return BlipStorage.ChildRecords.Count;
        }

        /// <summary>Writes the blip data of the newly added blips and records their offsets.</summary>
        public void updateBlipStorage(WWOutputStream output)
        {
            // Nothing is written when no blip store exists.
            if (_blipStorage == null)
            {
                return;
            }
            IList<EscherRecord> blips = BlipStorage.ChildRecords;
            // Starts at _blipStartIndex, so blips loaded from the file keep their offsets.
            for (int i = _blipStartIndex; i < blips.Count; i++)
            {
                EscherBSERecord bse = (EscherBSERecord)blips[i];
                EscherBSESubRecord subRecord = bse.SubRecord;
                if (subRecord != null)
                {
                    // The offset is the stream position just before this blip's data is written.
                    bse.Offset = output.Offset;
                    bse.Size = subRecord.RecordSize;
                    bse.hideSub();
                    sbyte[] data = subRecord.serialize();
                    output.Write(SupportClass.ToByteArray(data), 0, data.Length);
                }
                else
                {
                    // Blips without a sub record get offset -1, which recursiveRead skips when the
                    // document is read again.
                    bse.Offset = -1;
                }
            }
        }

        #endregion Blip storage

        #region Serialization

        public void writeTo(WWOutputStream output)
        {
            // Stored suffixes are used only when every top-level record has an entry. A group
            // built by the parameterless constructor has none.
            bool suffixesKnown = true;
            if (_undocSuffixes != null && _records.Count == _undocSuffixes.Count)
            {
                foreach (EscherRecord record in _records)
                {
                    if (!_undocSuffixes.ContainsKey(record))
                    {
                        suffixesKnown = false;
                        break;
                    }
                }
            }
            else
            {
                suffixesKnown = false;
            }
            for (int i = 0; i < _records.Count; i++)
            {
                EscherRecord record = _records[i];
                sbyte[] data = record.serialize();
                output.Write(SupportClass.ToByteArray(data), 0, data.Length);
                if (suffixesKnown)
                {
                    sbyte? suffix = _undocSuffixes[record];
                    // A null suffix writes no byte after its record.
                    if (suffix.HasValue)
                    {
                        output.WriteByte((byte)suffix.Value);
                    }
                }
                else if (i < _records.Count - 1)
                {
                    output.WriteByte((byte)i);
                }
            }
        }

        private void recursiveRead(IList<EscherRecord> root)
        {
            for (int i = 0; i < root.Count; i++)
            {
                EscherRecord record = root[i];
                // Containers are classified by record id and then searched recursively, except
                // shape containers, which readShape handles without recursion.
                if (record.ContainerRecord)
                {
                    if (record.RecordId == -4095)           // BStoreContainer
                    {
                        _blipStorage = (EscherContainerRecord)record;
                        // _blipStorage is already set at this point, so the getter inserts
                        // nothing. The loaded blip count becomes the start index for
                        // updateBlipStorage.
                        _blipStartIndex = BlipStorage.ChildRecords.Count;
                    }
                    else if (record.RecordId == -4094)      // DgContainer
                    {
                        EscherDgRecord dg = (EscherDgRecord)record.getChild(0);
                        // The drawing record whose last shape id has bit 2048 set is taken as the
                        // header. 2049 & 2048 is nonzero, so it goes to the header, while 1025 &
                        // 2048 is zero, so it goes to the default.
                        if ((dg.LastMSOSPID & 2048) > 0)
                        {
                            _headerDefaultDg = dg;
                        }
                        else
                        {
                            _defaultDg = dg;
                        }
                    }
                    else if (record.RecordId == -4093)      // SpgrContainer
                    {
                        EscherContainerRecord firstShape = (EscherContainerRecord)record.getChild(0);
                        // Reads child 1 of the first shape, which is where createShapeGroup places
                        // the sp record after the spgr record.
                        EscherSpRecord sp = (EscherSpRecord)firstShape.getChild(1);
                        // Ids 1024 and 2048 match the group shapes created for the default and
                        // header drawings. Other groups are not tracked.
                        if (sp.ShapeId == 1024)
                        {
                            _defaultShapeGroup = (EscherContainerRecord)record;
                        }
                        else if (sp.ShapeId == 2048)
                        {
                            _headerDefaultShapeGroup = (EscherContainerRecord)record;
                        }
                    }
                    else
                    {
                        if (record.RecordId == -4092)       // SpContainer
                        {
                            readShape((EscherContainerRecord)record);
                            // The children of a shape container are not searched.
                            continue;
                        }
                        if (record.RecordId == -4091)       // SolverContainer
                        {
                            _defaultSolverContainer = (EscherContainerRecord)record;
                        }
                    }
                    // Reached for every container except shape containers, so the BSE records
                    // inside the blip store are visited here.
                    recursiveRead(record.ChildRecords);
                }
                else if (record is EscherDggRecord)
                {
                    _dgg = (EscherDggRecord)record;
                    EscherDggRecord.FileIdCluster[] clusters = _dgg.FileIdClusters;
                    // With no clusters, both cluster fields keep their previous values.
                    if (clusters.Length == 1)
                    {
                        _cluster = clusters[0];
                        _headerCluster = null;
                    }
                    else if (clusters.Length > 1)
                    {
                        _cluster = clusters[0];
                        _headerCluster = clusters[1];
                    }
                }
                else if (record is EscherBSERecord)
                {
                    EscherBSERecord bse = (EscherBSERecord)record;
                    // A sub record is read only when the BSE offset and size lie inside the main
                    // stream. Otherwise the blip gets no sub record and is not added to _blipList.
                    if (bse.Offset != -1 && bse.Size > 0 && _mainStream != null
                        && bse.Offset >= 0 && bse.Offset < _mainStream.Length
                        && bse.Size <= _mainStream.Length - bse.Offset)
                    {
                        EscherBSESubRecord subRecord = new EscherBSESubRecord();
                        DefaultEscherRecordFactory factory = new DefaultEscherRecordFactory();
                        subRecord.fillFields(_mainStream, bse.Offset, factory);
                        bse.SubRecord = subRecord;
                        _blipList.Add(subRecord);
                    }
                }
            }
        }

        /// <summary>Recognizes picture and text watermark shapes by their names.</summary>
        private void readShape(EscherContainerRecord spRec)
        {
            // The options record is found by id -4085, the id createFakeShapeRecord and toEscher
            // give their options records.
            EscherOptRecord opt = (EscherOptRecord)spRec.getChildById(-4085);
            if (opt == null)
            {
                return;
            }
            // The name property uses the same id that addImage writes the watermark name to.
            EscherComplexProperty nameProperty = (EscherComplexProperty)opt.getEscherPropertyByID(-15488);
            if (nameProperty != null)
            {
                sbyte[] data = nameProperty.ComplexData;
                // If decoding throws an IOException, the name stays empty and matches neither
                // prefix.
                string name = "";
                try
                {
                    name = Encoding.GetEncoding(StorageFactory.UnicodeEncodingString).GetString(SupportClass.ToByteArray(data));
                }
                catch (IOException)
                {
                }
                // Picture names are tested first. A recognized name sets the slot and the
                // watermark type, and the last recognized shape sets the type.
                if (name.StartsWith(IMG_NAME))
                {
                    int index = parseWatermarkIndex(name, IMG_NAME.Length);
                    if (index >= 0)
                    {
                        ensureCapacity(index + 1);
                        _watermarkShapes[index] = spRec;
                        _watermarkType = WATERMARK_IMAGE;
                    }
                    return;
                }
                if (name.StartsWith(TEXT_NAME))
                {
                    int index = parseWatermarkIndex(name, TEXT_NAME.Length);
                    if (index >= 0)
                    {
                        ensureCapacity(index + 1);
                        _watermarkShapes[index] = spRec;
                        _watermarkType = WATERMARK_TEXT;
                    }
                }
            }
        }

        /// <summary>
        /// Reads only the one character after the prefix and maps it to a 0-based slot.
        /// "WordPictureWatermark2" gives 1, "...12" gives 0, and "...0" or a non-digit gives -1.
        /// </summary>
        private static int parseWatermarkIndex(string name, int start)
        {
            int number;
            if (name.Length > start && int.TryParse(name.Substring(start, 1), out number) && number > 0)
            {
                return number - 1;
            }
            return -1;
        }

        /// <summary>
        /// Grows the array to exactly the requested length and keeps the existing entries.
        /// </summary>
        private void ensureCapacity(int length)
        {
            if (_watermarkShapes.Length < length)
            {
                EscherContainerRecord[] shapes = new EscherContainerRecord[length];
                Array.Copy(_watermarkShapes, 0, shapes, 0, _watermarkShapes.Length);
                _watermarkShapes = shapes;
            }
        }

        #endregion Serialization

        #region Record construction

        private void createDggRoot()
        {
            EscherContainerRecord root = new EscherContainerRecord();
            _records.Add(root);
            // The container holds, in order, the Dgg record, the blip store inserted by
            // initBlipStorage, and the split menu colors.
            root.RecordId = -4096;      // DggContainer
            root.Options = 15;
            _dgg = new EscherDggRecord();
            // Fixed starting counters for a new group. Later shape additions raise NumShapesSaved
            // and DrawingsSaved from here.
            _dgg.ShapeIdMax = 2050;
            _dgg.DrawingsSaved = 1;
            _dgg.NumShapesSaved = 1;
            // Both cluster slots start null and are filled by createMainDrawingGroup and
            // createHeaderDrawingGroup.
            EscherDggRecord.FileIdCluster[] clusters = new EscherDggRecord.FileIdCluster[2];
            clusters[0] = null;
            clusters[1] = null;
            _headerCluster = null;
            _cluster = null;
            _dgg.FileIdClusters = clusters;
            root.addChildRecord(_dgg);
            initBlipStorage();
            EscherSplitMenuColorsRecord colors = new EscherSplitMenuColorsRecord();
            colors.Color1 = 65535;
            colors.Color2 = 16711680;
            colors.Color3 = 8421504;
            colors.Color4 = 268435703;
            colors.Options = 64;
            root.addChildRecord(colors);
        }

        /// <summary>
        /// Builds a drawing container whose drawing record starts with one shape and LastMSOSPID at
        /// shapeStart, and appends it to the top-level _records list.
        /// </summary>
        private EscherContainerRecord createDrawingGroup(int shapeStart, int id)
        {
            EscherContainerRecord drawingGroup = new EscherContainerRecord();
            drawingGroup.RecordId = -4094;
            drawingGroup.Options = 15;
            EscherDgRecord dg = new EscherDgRecord();
            dg.NumShapes = 1;
            dg.LastMSOSPID = shapeStart;
            dg.Options = (short)id;
            drawingGroup.addChildRecord(dg);
            _records.Add(drawingGroup);
            return drawingGroup;
        }

        /// <summary>
        /// Starts empty. addSolvers appends copied connector rules to it.
        /// </summary>
        private EscherContainerRecord createSolverGroup()
        {
            return new EscherContainerRecord { RecordId = -4091 };
        }

        /// <summary>
        /// The group shape is an spgr record followed by an sp record carrying shapeID.
        /// recursiveRead relies on that order.
        /// </summary>
        private EscherContainerRecord createShapeGroup(EscherContainerRecord root, int shapeID)
        {
            EscherContainerRecord shapeGroup = new EscherContainerRecord();
            shapeGroup.RecordId = -4093;
            shapeGroup.Options = 15;
            root.addChildRecord(shapeGroup);
            EscherContainerRecord shape = new EscherContainerRecord();
            shape.RecordId = -4092;
            shape.Options = 15;
            shapeGroup.addChildRecord(shape);
            EscherSpgrRecord spgr = new EscherSpgrRecord();
            spgr.Options = 1;
            shape.addChildRecord(spgr);
            EscherSpRecord sp = new EscherSpRecord();
            sp.ShapeId = shapeID;
            sp.Flags = 5;
            sp.Options = 2;
            shape.addChildRecord(sp);
            return shapeGroup;
        }

        /// <summary>
        /// Adds an sp record with the given id, an options record with fixed properties, and client
        /// data to the container.
        /// </summary>
        private void createFakeShapeRecord(EscherContainerRecord root, int shapeID)
        {
            EscherSpRecord sp = new EscherSpRecord();
            sp.ShapeId = shapeID;
            sp.Flags = 3584;
            sp.Options = 18;
            root.addChildRecord(sp);
            EscherOptRecord opt = new EscherOptRecord();
            opt.RecordId = -4085;
            opt.Options = 83;
            opt.addEscherProperty(new EscherBoolProperty(447, 1048576));
            opt.addEscherProperty(new EscherSimpleProperty((short)459, 0));
            opt.addEscherProperty(new EscherBoolProperty(511, 524288));
            opt.addEscherProperty(new EscherSimpleProperty((short)772, 9));
            opt.addEscherProperty(new EscherSimpleProperty((short)831, 65537));
            root.addChildRecord(opt);
            EscherClientDataRecord clientData = new EscherClientDataRecord();
            clientData.RecordId = EscherClientDataRecord.RECORD_ID;
            clientData.RemainingData = new sbyte[] { 1, 0, 0, 0 };
            root.addChildRecord(clientData);
        }

        #endregion Record construction

        #region Watermarks

        /// <summary>Creates the watermark shapes in the header drawing group.</summary>
        /// <returns>the ids of the new shapes</returns>
        public int[] setWatermark(WatermarkInfo info, int length)
        {
            // Sets the flag and makes sure the header drawing group exists before shapes are added
            // to it.
            _forWatermark = true;
            createHeaderDrawingGroup();
            // Replaces the watermark array. Earlier watermark containers are no longer tracked
            // here, though any already added to a shape group remain there.
            _watermarkShapes = new EscherContainerRecord[length];
            int[] shapeIds = new int[_watermarkShapes.Length];
            for (int i = 0; i < _watermarkShapes.Length; i++)
            {
                // Each HeaderDefaultDg access runs the hydrate checks first. For a new header
                // group starting at 2048, the watermarks get ids 2049, 2050 and so on.
                HeaderDefaultDg.LastMSOSPID += 1;
                HeaderDefaultDg.NumShapes += 1;
                // Relies on _headerCluster having been set, either on load or by
                // createHeaderDrawingGroup.
                _headerCluster.incrementShapeId();
                _dgg.NumShapesSaved += 1;
                int shapeId = HeaderDefaultDg.LastMSOSPID;
                shapeIds[i] = shapeId;
                // info builds each container from its slot number and new id. The container is
                // then appended to the header shape group.
                _watermarkShapes[i] = info.toEscher(i, shapeId);
                _headerDefaultShapeGroup.addChildRecord(_watermarkShapes[i]);
            }
            return shapeIds;
        }

        #endregion Watermarks

        #region Table stream debugging

        /// <summary>Lists the possible record headers in the given stream and compares them with the records held here.</summary>
        public string debugRecordsInTableStream(sbyte[] stream, int startingOffset)
        {
            // Scans every byte position from startingOffset, reading options at pos - 2, so
            // startingOffset should be at least 2.
            string result = "";
            IList<EscherRecord> flatRecords = getFlatRecordList();
            JavaGenericIterator<EscherRecord> iterator = new JavaGenericIterator<EscherRecord>(flatRecords.GetEnumerator());
            bool mismatch = false;
            for (int pos = startingOffset; pos < stream.Length - 5; pos++)
            {
                short options = LittleEndianHelper.readShort(stream, pos - 2);
                short recordId = LittleEndianHelper.readShort(stream, pos);
                int length = LittleEndianHelper.readInt(stream, pos + 2);
                // A position counts as a record header when the id and options name a known record
                // and the 4-byte length fits within the stream.
                if (DefaultEscherRecordFactory.getRecordNameFromId(options, recordId) != null && length >= 0 && length <= stream.Length)
                {
                    // Once the held records run out or an id differs, comparison stops, but later
                    // headers are still listed.
                    if (!iterator.HasNext() && !mismatch)
                    {
                        mismatch = true;
                        result += "NOTE: More records found than exist in the current DggInfo object\n";
                        result += "The next record found in the file is:\n";
                    }
                    if (recordId == -4096 || recordId == -4094)
                    {
                        result += "\n";
                    }
                    result += "Possible record header: " + SAHexDump.toHex(recordId, 4);
                    result = result + ", name: " + DefaultEscherRecordFactory.getRecordNameFromId(options, recordId);
                    result = result + ", offset: " + (pos - 2);
                    result = result + ", possible length: " + length;
                    // The end is the start plus the 8-byte header plus the length. A header at
                    // offset 10 with length 24 ends at 42.
                    result = result + ", ends at: " + (pos - 2 + length + 8) + "\n";
                    if (!mismatch)
                    {
                        EscherRecord record = (EscherRecord)iterator.Next();
                        if (record.RecordId != recordId)
                        {
                            result += "NOTE: There's a mismatch between a record ID in the table stream ";
                            result += "and the records read in already\n";
                            result = result + "\tRecord Id read in: " + SAHexDump.toHex(recordId, 4);
                            result = result + ", record Id in object: " + SAHexDump.toHex(record.RecordId, 4);
                            result = result + " at offset: " + (pos - 2) + "\n";
                            mismatch = true;
                        }
                    }
                    // Together with the loop step, this moves the scan on 4 bytes after a match.
                    pos += 3;
                }
            }
            if (!mismatch)
            {
                result += "No mismatches!\n";
            }
            return result;
        }

        /// <summary>
        /// Flattens each top-level record's subtree into one list, in the order getFlatRecordList
        /// gives.
        /// </summary>
        private IList<EscherRecord> getFlatRecordList()
        {
            IList<EscherRecord> result = new List<EscherRecord>();
            foreach (EscherRecord record in _records)
            {
                IList<EscherRecord> children = record.getFlatRecordList();
                foreach (EscherRecord child in children)
                {
                    result.Add(child);
                }
            }
            return result;
        }

        #endregion Table stream debugging

        #region Shapes

        /// <summary>
        /// Searches each child of the default shape group in order and returns the first hit. Every
        /// child is cast to a container.
        /// </summary>
        public EscherContainerRecord findShapeGroupByID(int shapeID)
        {
            if (_defaultShapeGroup == null)
            {
                return null;
            }
            IList<EscherRecord> children = _defaultShapeGroup.ChildRecords;
            foreach (EscherContainerRecord child in children)
            {
                EscherContainerRecord found = child.findShapeGroupByID(shapeID);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the shape group container that holds the match, not the match itself. Only
        /// children with id -4093 are searched.
        /// </summary>
        public EscherContainerRecord findSpgrGroupByID(int shapeID)
        {
            if (_defaultShapeGroup == null)
            {
                return null;
            }
            IList<EscherRecord> children = _defaultShapeGroup.ChildRecords;
            foreach (EscherContainerRecord child in children)
            {
                if (child.RecordId == -4093)
                {
                    EscherContainerRecord found = child.findShapeGroupByID(shapeID);
                    if (found != null)
                    {
                        return child;
                    }
                }
            }
            return null;
        }

        /// <summary>Creates a new shape in the given parent shape group.</summary>
        /// <returns>the id of the new shape</returns>
        public int createShape(EscherContainerRecord shapeGroup, EscherBSERecord bse, EscherOptRecord opt, EscherContainerRecord parentShapeGroup)
        {
            // Raises all shape counters first, so the new id is the updated last id of the default
            // drawing.
            incrementShapeID();
            int shapeId = DefaultDg.LastMSOSPID;
            EscherContainerRecord shape = toEscher(shapeId, bse, opt, shapeGroup);
            parentShapeGroup.addChildRecord(shape);
            return shapeId;
        }

        private EscherContainerRecord toEscher(int shapeID, EscherBSERecord bse, EscherOptRecord opt, EscherContainerRecord shapeGroup)
        {
            EscherContainerRecord shape = new EscherContainerRecord();
            shape.Options = 15;
            shape.RecordId = -4092;
            // A shape built from a group whose first child is an spgr record gets a clone of that
            // record first.
            if (shapeGroup != null && shapeGroup.ChildRecords.Count >= 1)
            {
                EscherRecord first = shapeGroup.getChild(0);
                if (first is EscherSpgrRecord)
                {
                    EscherSpgrRecord spgr = (EscherSpgrRecord)first.Clone();
                    shape.addChildRecord(spgr);
                }
            }
            EscherSpRecord sp = new EscherSpRecord();
            sp.Options = 1202;
            sp.ShapeId = shapeID;
            sp.RecordId = EscherSpRecord.RECORD_ID;
            sp.Flags = 2560;
            shape.addChildRecord(sp);
            if (opt != null)
            {
                EscherOptRecord newOpt = new EscherOptRecord();
                newOpt.RecordId = -4085;
                // A clone of the blip is added to the store, reusing a matching uid, and its
                // 1-based index becomes the first property.
                if (bse != null)
                {
                    EscherBSERecord bseCopy = (EscherBSERecord)bse.Clone();
                    int blipIndex = addImageToStorage(bseCopy);
                    EscherSimpleProperty blipProperty = new EscherSimpleProperty((short)260, false, true, blipIndex);
                    blipProperty.PropertyValue = blipIndex;
                    newOpt.addEscherProperty(blipProperty);
                }
                foreach (EscherProperty property in opt.EscherProperties)
                {
                    // Every source property except the one whose id is 16644 is carried over.
                    // sortProperties then orders them, so insertion order does not matter.
                    if (property.Id != 16644)
                    {
                        newOpt.addEscherProperty(property);
                    }
                }
                newOpt.Options = opt.Options;
                newOpt.sortProperties();
                shape.addChildRecord(newOpt);
            }
            if (shapeGroup != null)
            {
                // A tertiary record in the group is cloned and extended. If the group has none,
                // the shape gets no tertiary record.
                EscherTertiaryOptRecord tertiaryOpt = (EscherTertiaryOptRecord)shapeGroup.getChildById(-3806);
                if (tertiaryOpt != null)
                {
                    EscherTertiaryOptRecord tertiaryCopy = (EscherTertiaryOptRecord)tertiaryOpt.Clone();
                    tertiaryCopy.addEscherProperty(new EscherSimpleProperty((short)959, -2147450880));
                    shape.addChildRecord(tertiaryCopy);
                }
            }
            else
            {
                // With no group, a tertiary record with fixed properties is built instead.
                EscherTertiaryOptRecord tertiaryOpt = new EscherTertiaryOptRecord();
                tertiaryOpt.addEscherProperty(new EscherSimpleProperty((short)447, 6291456));
                tertiaryOpt.addEscherProperty(new EscherSimpleProperty((short)959, -2147450880));
                tertiaryOpt.Options = 35;
                tertiaryOpt.RecordId = -3806;
                shape.addChildRecord(tertiaryOpt);
            }
            EscherClientAnchorRecord anchor = new EscherClientAnchorRecord();
            anchor.RecordId = EscherClientAnchorRecord.RECORD_ID;
            shape.addChildRecord(anchor);
            EscherClientDataRecord clientData = new EscherClientDataRecord();
            clientData.RemainingData = new sbyte[] { 1, 0, 0, 0 };
            shape.addChildRecord(clientData);
            return shape;
        }

        /// <summary>
        /// Keeps four counters in step: last id and shape count of the default drawing, the default
        /// cluster, and the Dgg saved-shape count. The DefaultDg getter may rebuild the tree first,
        /// and _cluster must be non-null.
        /// </summary>
        public void incrementShapeID()
        {
            DefaultDg.LastMSOSPID += 1;
            DefaultDg.NumShapes += 1;
            _cluster.incrementShapeId();
            _dgg.NumShapesSaved += 1;
        }

        /// <summary>Copies the given shape into the parent shape group under a new shape id.</summary>
        public EscherContainerRecord addExistingShape(EscherContainerRecord shapeGroup, int shapeID, EscherContainerRecord parentShapeGroup)
        {
            if (shapeGroup == null)
            {
                return null;
            }
            // The clone gets the new id on its sp record, loses the first property numbered 896,
            // and is appended to the parent.
            EscherContainerRecord copy = (EscherContainerRecord)shapeGroup.Clone();
            EscherSpRecord sp = copy.SpRecord;
            if (sp != null)
            {
                sp.ShapeId = shapeID;
            }
            EscherOptRecord opt = copy.OptRecord;
            if (opt != null)
            {
                foreach (EscherProperty property in opt.EscherProperties)
                {
                    if (property.PropertyNumber == 896)
                    {
                        opt.EscherProperties.Remove(property);
                        // Leaving right after Remove avoids going on with the enumeration of the
                        // list that was just changed.
                        break;
                    }
                }
            }
            parentShapeGroup.addChildRecord(copy);
            return copy;
        }

        /// <summary>
        /// Property 128 is replaced only if present, with the id shifted left 16 bits, so id 3
        /// gives 196608. The textbox data becomes 4 bytes with the id's low 8 bits at index 2, so
        /// id 3 gives {0, 0, 3, 0}.
        /// </summary>
        public void updateTextboxID(EscherContainerRecord ret, int newTextboxID)
        {
            if (ret != null)
            {
                EscherOptRecord opt = ret.OptRecord;
                if (opt != null)
                {
                    bool removed = false;
                    for (int i = 0; i < opt.EscherProperties.Count; i++)
                    {
                        EscherProperty property = opt.EscherProperties[i];
                        if (property.PropertyNumber == 128)
                        {
                            opt.EscherProperties.Remove(property);
                            removed = true;
                            break;
                        }
                    }
                    if (removed)
                    {
                        opt.addEscherProperty(new EscherSimpleProperty((short)128, newTextboxID << 16));
                    }
                }
                EscherTextboxRecord textbox = ret.TextboxRecord;
                if (textbox != null)
                {
                    sbyte[] data = new sbyte[4];
                    data[2] = (sbyte)newTextboxID;
                    textbox.Data = data;
                }
            }
        }

        /// <summary>Copies the shapes of the given group into a new group in the default shape group.</summary>
        /// <returns>for each shape, the old and new shape ids and the copied shape</returns>
        public IList<object[]> addExistingShapeGroup(EscherContainerRecord spgrGroup, int parentShapeID)
        {
            if (spgrGroup == null)
            {
                return null;
            }
            IList<object[]> result = new List<object[]>();
            // The new group copies the source group's options and record id. Each child must be a
            // container with an sp record.
            EscherContainerRecord group = new EscherContainerRecord();
            group.Options = spgrGroup.Options;
            group.RecordId = spgrGroup.RecordId;
            foreach (EscherContainerRecord child in spgrGroup.ChildRecords)
            {
                int oldShapeId = child.SpRecord.ShapeId;
                incrementShapeID();
                int newShapeId = DefaultDg.LastMSOSPID;
                EscherContainerRecord copy = addExistingShape(child, newShapeId, group);
                // Each entry holds an int[] of the old and new ids, then the copied shape.
                // addSolvers reads the ids back from element 0.
                result.Add(new object[] { new int[] { oldShapeId, newShapeId }, copy });
            }
            // The group is appended to the default shape group only after all its children are
            // copied.
            _defaultShapeGroup.addChildRecord(group);
            return result;
        }

        /// <summary>Copies the connector rules of the given drawing group that refer to the copied shapes.</summary>
        public void addSolvers(DggInfo dgginfo, IList<object[]> shapeIDs)
        {
            // Reads the solver group of the other drawing group, which may differ from this one.
            EscherContainerRecord solverGroup = dgginfo.getSolverGroup();
            if (solverGroup == null)
            {
                return;
            }
            IDictionary<int, int> idMap = new Dictionary<int, int>();
            foreach (object[] entry in shapeIDs)
            {
                int[] ids = (int[])entry[0];
                // If an old id appears twice, the last new id wins.
                idMap[ids[0]] = ids[1];
            }
            foreach (EscherConnectorRuleRecord rule in solverGroup.ChildRecords)
            {
                // Only rules that refer to at least one copied shape are cloned. Mapped ids are
                // replaced and the others kept, so a map {5→1030} turns a rule with A = 5 and B =
                // 7 into A = 1030 and B = 7.
                if (idMap.ContainsKey(rule.SpidA) || idMap.ContainsKey(rule.SpidB) || idMap.ContainsKey(rule.SpidC))
                {
                    EscherConnectorRuleRecord copy = (EscherConnectorRuleRecord)rule.Clone();
                    if (idMap.ContainsKey(rule.SpidA))
                    {
                        copy.SpidA = idMap[rule.SpidA];
                    }
                    if (idMap.ContainsKey(rule.SpidB))
                    {
                        copy.SpidB = idMap[rule.SpidB];
                    }
                    if (idMap.ContainsKey(rule.SpidC))
                    {
                        copy.SpidC = idMap[rule.SpidC];
                    }
                    _defaultSolverContainer.addChildRecord(copy);
                }
            }
        }

        private EscherContainerRecord getSolverGroup()
        {
            // Returns the first solver container among the direct children of the top-level
            // records. Every top-level record is cast to a container.
            foreach (EscherContainerRecord container in _records)
            {
                foreach (EscherRecord child in container.ChildRecords)
                {
                    if (child.RecordId == -4091)
                    {
                        return (EscherContainerRecord)child;
                    }
                }
            }
            return null;
        }

        public void hydrateDefaultDg()
        {
            // With no default drawing record, all records, the Dgg, the blip store and the
            // watermark slots are discarded and init builds a fresh tree.
            if (_defaultDg == null)
            {
                _dgg = null;
                _records.Clear();
                _blipStorage = null;
                _watermarkShapes = null;
                init();
            }
        }

        /// <summary>
        /// The default drawing is ensured first, so the header can be added to a tree that holds
        /// one.
        /// </summary>
        public void hydrateHeaderDefaultDg()
        {
            hydrateDefaultDg();
            if (_headerDefaultDg == null)
            {
                createHeaderDrawingGroup();
            }
        }

        /// <summary>Replaces the old shape id with the new one in the shape's id properties.</summary>
        public static void updateShapeIdProperties(EscherContainerRecord record, int oldShapeId, int newShapeId)
        {
            // Rewrites only simple properties numbered 138 or 769 whose value equals the old id.
            // Other properties are left unchanged.
            if (record.OptRecord != null)
            {
                EscherOptRecord opt = record.OptRecord;
                foreach (EscherProperty property in opt.EscherProperties)
                {
                    EscherSimpleProperty simple = property as EscherSimpleProperty;
                    if (simple != null)
                    {
                        if (simple.PropertyNumber == 138 || simple.PropertyNumber == 769)
                        {
                            if (simple.PropertyValue == oldShapeId)
                            {
                                simple.PropertyValue = newShapeId;
                            }
                        }
                    }
                }
            }
        }

        #endregion Shapes
    }
}
