/*
 * Checks single helpers from the Shared library: the written length of a custom property name
 * list, ConvertUtil's decimal and date conversions, unsigned 32-bit values packed into sbyte
 * buffers, a stream that gives up bytes as it is read, and StreamCopyAdaptor's byte counts.
 */
using System.Collections;
using System.IO;
using RalraRa.OfficeWriter.Shared;
using Xunit;

namespace RalraRa.OfficeWriter.Tests
{
    public class SharedConversionTests
    {
        [Fact]
        public void CustomPropertyWithLongUnicodeNameIsWritten()
        {
            InfoProperty names = new InfoProperty(0, null, 0);
            // Code page 1200 is UTF-16 little endian, so each of the 150 name characters takes two
            // bytes.
            names.CodePage = 1200;
            Hashtable map = new Hashtable();
            map[new string('a', 150)] = 2L;
            names.Value = map;
            MemoryStream output = new MemoryStream();
            names.write(output);
            // The length the property reports must equal the bytes it actually wrote.
            Assert.Equal(names.Length, output.Length);
        }

        [Fact]
        public void DecimalWithFourteenIntegerDigitsConvertsToDouble()
        {
            // The fraction is dropped toward zero: 12345678901234.5 gives 12345678901234 and
            // -12345678901234.5 gives -12345678901234.
            Assert.Equal(12345678901234d, ConvertUtil.toDouble(12345678901234.5m));
            Assert.Equal(-12345678901234d, ConvertUtil.toDouble(-12345678901234.5m));
        }

        [Fact]
        public void DateTextWithAfternoonHourConvertsToDate()
        {
            // The date is read month first, so "03/04/2020" is 4 March, and 15 is taken as a
            // 24-hour hour.
            Assert.Equal(new System.DateTime(2020, 3, 4, 15, 6, 7), ConvertUtil.toDate("03/04/2020 15:06:07"));
        }

        [Fact]
        public void UnsignedInt32WithHighBitSetRoundTrips()
        {
            sbyte[] buffer = new sbyte[4];
            // 0xFFFFFFFE as an int is -2; reading the four bytes back must give the same bits.
            UnsignedInt32i.putValue(buffer, 0, unchecked((int)0xFFFFFFFE));
            Assert.Equal(unchecked((int)0xFFFFFFFE), UnsignedInt32i.getValue(buffer, 0));
        }

        [Fact]
        public void ConsumingStreamReadStopsAtWrittenEnd()
        {
            ConsumingNonContiguousMemoryStream stream = new ConsumingNonContiguousMemoryStream();
            byte[] block = new byte[4194304];
            stream.Write(block, 0, block.Length);
            // Asks for ten bytes more than were written; only the 4194304 written bytes come back,
            // and the stream's length drops to zero once they are read.
            Assert.Equal(block.Length, stream.Read(new byte[block.Length + 10], 0, block.Length + 10));
            Assert.Equal(0, stream.Length);
        }

        [Fact]
        public void StreamCopyAdaptorWritesTheCopiedBytes()
        {
            byte[] data = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
            MemoryStream output = new MemoryStream();
            Assert.Equal(10, new StreamCopyAdaptor(StreamCopyAdaptor.SMALL).copyStream(new MemoryStream(data), output, 10));
            Assert.Equal(data, output.ToArray());
        }

        [Fact]
        public void StreamCopyAdaptorStopsAtTheEndOfShorterInput()
        {
            // The limit of 100 is larger than the input, so the count returned is the 10 bytes
            // that were actually there.
            Assert.Equal(10, new StreamCopyAdaptor(StreamCopyAdaptor.SMALL).copyStream(new MemoryStream(new byte[10]), new MemoryStream(), 100));
        }
    }
}
