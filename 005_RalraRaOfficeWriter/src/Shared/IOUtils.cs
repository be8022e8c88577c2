/*
 * Fills a byte range by calling SupportClass.ReadInput repeatedly until len bytes have arrived.
 */
namespace RalraRa.OfficeWriter.Shared
{
	static class IOUtils
	{
		public static int readFully(System.IO.Stream in_Renamed, sbyte[] b)
		{
			return readFully(in_Renamed, b, 0, b.Length);
		}

		public static int readFully(System.IO.Stream in_Renamed, sbyte[] b, int off, int len)
		{
			int got = 0;
			do 
			{
				int count = SupportClass.ReadInput(in_Renamed, b, (int) (off + got), (int) (len - got));
				// A negative count ends reading: return the partial total, or -1 if nothing was
				// read.
				if (count < 0)
				{
					if (got != 0)
					{
						return got;
					}
					return - 1;
				}
				got += count;
			}
			while (got != len);
			return got;
		}
	}
}
