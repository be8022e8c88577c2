using RalraRa.OfficeWriter.Shared;
using Xunit;

namespace RalraRa.OfficeWriter.Tests
{
    public class SharedEscherTests
    {
        private static EscherRecord Read(sbyte[] data)
        {
            DefaultEscherRecordFactory factory = new DefaultEscherRecordFactory();
            EscherRecord record = factory.createRecord(data, 0);
            Assert.Equal(data.Length, record.fillFields(data, 0, factory));
            return record;
        }

        [Fact]
        public void DrawingRecordsSurviveWriteAndRead()
        {
            EscherContainerRecord root = new EscherContainerRecord { RecordId = EscherContainerRecord.DGG_CONTAINER };
            EscherDggRecord dgg = new EscherDggRecord { ShapeIdMax = 2050, NumShapesSaved = 2, DrawingsSaved = 1 };
            dgg.FileIdClusters = new[] { new EscherDggRecord.FileIdCluster(1, 2), null };   // empty slot not written
            root.addChildRecord(dgg);

            EscherContainerRecord store = new EscherContainerRecord { RecordId = EscherContainerRecord.BSTORE_CONTAINER };
            EscherBSERecord bse = new EscherBSERecord { BlipTypeWin32 = 6, BlipTypeMacOS = 6, Ref = 1, Offset = 77 };
            bse.SubRecord = new EscherBSESubRecord { RecordId = unchecked((short)0xF01E), Options = 0x6E00, Image = new sbyte[] { 1, 2, 3 } };
            bse.NestedBseSubRecord = true;
            store.addChildRecord(bse);
            root.addChildRecord(store);

            EscherContainerRecord shape = new EscherContainerRecord { RecordId = EscherContainerRecord.SP_CONTAINER };
            shape.addChildRecord(new EscherSpRecord { ShapeId = 1025, Flags = 0xA00 });
            EscherOptRecord opt = new EscherOptRecord();
            opt.addEscherProperty(new EscherSimpleProperty((short)260, false, true, 1));
            opt.addEscherProperty(new EscherComplexProperty(unchecked((short)0xC380), new sbyte[] { 65, 0, 0, 0 }));
            opt.addEscherProperty(new EscherRGBProperty(0x181, 0x00FF00));
            opt.addEscherProperty(new EscherBoolProperty(0x7F, 0x10001));
            shape.addChildRecord(opt);
            shape.addChildRecord(new EscherClientAnchorRecord());
            root.addChildRecord(shape);

            sbyte[] data = root.serialize();
            EscherContainerRecord read = (EscherContainerRecord)Read(data);
            Assert.Equal(data, read.serialize());                                    // byte for byte

            EscherDggRecord readDgg = (EscherDggRecord)read.getChild(0);
            Assert.Single(readDgg.FileIdClusters);
            Assert.Equal(2, readDgg.FileIdClusters[0].NumShapeIdsUsed);
            EscherBSERecord readBse = (EscherBSERecord)read.getChild(1).getChild(0);
            Assert.Equal(new sbyte[] { 1, 2, 3 }, readBse.SubRecord.Image);
            Assert.Equal(77, readBse.Offset);
            EscherContainerRecord readShape = (EscherContainerRecord)read.getChild(2);
            Assert.Same(readShape, read.findShapeGroupByID(1025));
            EscherOptRecord readOpt = readShape.OptRecord;
            Assert.Equal(4 << 4 | 3, readOpt.Options);                              // instance counts the properties
            Assert.Equal(1, ((EscherSimpleProperty)readOpt.getEscherPropertyByID(0x4104)).PropertyValue);
            Assert.Equal(new sbyte[] { 65, 0, 0, 0 }, ((EscherComplexProperty)readOpt.getEscherPropertyByID(-15488)).ComplexData);
            Assert.IsType<EscherRGBProperty>(readOpt.getEscherPropertyByID(0x181));
            Assert.IsType<EscherBoolProperty>(readOpt.getEscherPropertyByID(0x7F));
            Assert.Equal(12, readShape.getChild(2).RecordSize);                      // Word's 4-byte anchor

            bse.hideSub();                                                          // the blip is then kept in the main stream
            Assert.Equal(8 + 36, bse.RecordSize);
            EscherContainerRecord copy = (EscherContainerRecord)readShape.Clone();
            copy.OptRecord.EscherProperties.RemoveAt(0);
            Assert.Equal(4, readOpt.EscherProperties.Count);                         // the clone is deep
        }
    }
}
