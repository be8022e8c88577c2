using RalraRa.OfficeWriter.Shared;
using Xunit;

namespace RalraRa.OfficeWriter.Tests
{
    public class SharedBinaryHelperTests
    {
        [Fact]
        public void LittleEndianOrderAndSign()
        {
            sbyte[] data = new sbyte[6];
            LittleEndian.putInt(data, 1, unchecked((int)0xFEDCBA98));
            Assert.Equal(new sbyte[] { 0, unchecked((sbyte)0x98), unchecked((sbyte)0xBA), unchecked((sbyte)0xDC), unchecked((sbyte)0xFE), 0 }, data);
            Assert.Equal(unchecked((int)0xFEDCBA98), LittleEndian.getInt(data, 1));
            Assert.Equal(unchecked((short)0xBA98), LittleEndian.getShort(data, 1));   // negative short
            Assert.Equal(0xBA98, LittleEndian.getUShort(data, 1));
            Assert.Equal(unchecked((short)0xDCBA), LittleEndian.readShort(new System.IO.MemoryStream(new byte[] { 0xBA, 0xDC })));
            Assert.Throws<System.IO.EndOfStreamException>(() => LittleEndian.readInt(new System.IO.MemoryStream(new byte[3])));
        }

        [Fact]
        public void BitFieldReadsAndWritesItsBitsOnly()
        {
            BitField bits = new BitField(0x0F00);
            Assert.Equal(0xA, bits.getValue(unchecked((short)0xFA00)));     // short with its top bit set
            Assert.Equal(unchecked((short)0xF300), bits.setValue(unchecked((short)0xFA00), 3));
            Assert.Equal(0x1F00 & 0x0F00 | 0x10000, bits.setValue(0x10000, 0x1F)); // value masked to the field
            Assert.True(bits.isSet(0x0100));
            Assert.False(bits.isSet(0xF0FF));
            Assert.Equal(0xF0FF, bits.setBoolean(0xFFFF, false));
            Assert.Equal(0x7FFFFFFF, new BitField(0x7FFFFFFF).getValue(-1));
            Assert.Equal(1, new BitField(unchecked((int)0x80000000)).getValue(-1)); // no sign spread
        }

        [Theory]
        [InlineData("", "31d6cfe0d16ae931b73c59d7e0c089c0")]
        [InlineData("abc", "a448017aaf21d8525fc10ae87aa6729d")]
        [InlineData("12345678901234567890123456789012345678901234567890123456789012345678901234567890", "e33b4ddc9c38f2199c3e7b164fcc0536")]
        public void MD4DigestMatchesTheReferenceVectors(string text, string hex)
        {
            sbyte[] hash = new MD4Digest((sbyte[])(System.Array)System.Text.Encoding.ASCII.GetBytes(text)).Hash;
            Assert.Equal(hex, System.BitConverter.ToString((byte[])(System.Array)hash).Replace("-", "").ToLowerInvariant());
        }

        [Fact]
        public void SprmIteratorStepsOverFixedAndVariableOperands()
        {
            sbyte[] grpprl =
            {
                0x35, 0x08, unchecked((sbyte)0x81),                   // sprmCFBold (1 byte operand)
                0x43, 0x4A, 0x18, 0x00,                               // sprmCHps (2 bytes) = 24
                0x03, 0x6A, 0x10, 0x20, 0x00, 0x00,                   // sprmCPicLocation (4 bytes)
                0x2A, unchecked((sbyte)0xD6), 0x02, 0x11, 0x22,      // sgc 5, variable: 2 bytes
            };
            SprmIterator it = new SprmIterator(grpprl, 0);
            SprmOperation bold = it.next();
            Assert.Equal(0x35, bold.Operation);
            Assert.Equal(SprmOperation.CHP_TYPE, bold.Type);
            Assert.Equal(-127, bold.Operand);
            SprmOperation hps = it.next();
            Assert.Equal(24, hps.Operand);
            SprmOperation pic = it.next();
            Assert.Equal(0x03, pic.Operation);
            Assert.Equal(0x2010, pic.Operand);
            SprmOperation shd = it.next();
            Assert.Equal(SprmOperation.TAP_TYPE, shd.Type);
            Assert.Equal(5, shd.size());
            Assert.Equal(new sbyte[] { 0x11, 0x22 }, shd.VarOperand);
            Assert.False(it.hasNext());
        }
    }
}
