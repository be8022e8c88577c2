/*
 * Models an 8-byte record header, read from and written to byte arrays in this order: a 16-bit
 * kind (bhm), a 32-bit length word (bhn) and a 16-bit size (bho). The length word carries the flag
 * bit 0x40000000. When that bit is set, the record is not inline and the length is stored doubled.
 * For that reason, callers go through DataLength, SetInline and AddShifted rather than reading bhn
 * directly.
 */
using System;

namespace RalraRa.OfficeWriter.WordWriter
{
	internal sealed partial class WordRecord : RecordBase, RalraRa.OfficeWriter.Shared.ISizedRecord
	{
		public WordRecord()
		{
		}

		/// <summary>
		/// bhn is set before SetInline, so the length given in A_3 is converted into the requested
		/// form.
		/// </summary>
		public WordRecord(int A_0, int A_1, bool A_2, int A_3, int A_4, int A_5) : base(A_0, A_1)
		{
			bhm = A_4;
			bhn = A_3;
			bho = A_5;
			this.SetInline(A_2);
		}

		public WordRecord(int A_0, int A_1, bool A_2, int A_3) : base(A_0, A_1)
		{
			bhn = A_3;
			this.SetInline(A_2);
			// This is the only constructor that marks the record as complete.
			bhl = true;
		}

		public bool IsComplete()
		{
			return bhl;
		}

		internal int DataLength()
		{
			if ((bhn & 0x40000000) == 0)
			{
				return bhn;
			}
			else
			{
				// Undoes the doubling: 0x4000000A masked gives 0xA, and shifting right gives a
				// length of 5.
				return (bhn & 0x2FFFFFFF) >> 1;
			}
		}

		internal bool IsInline()
		{
			return (0x40000000 & bhn) == 0;
		}

		internal void SetInline(bool A_0)
		{
			if (this.IsInline() != A_0)
			{
				//need  to change it
				if (!(A_0))
				{
					// Switching to non-inline doubles the length and sets the flag, so 5 becomes
					// 0x4000000A; the else branch reverses this.
					bhn <<= 1;
					bhn |= 0x40000000;
				}
				else
				{
					bhn &= (~0x40000000);
					bhn >>= 1;
				}
			}
		}

		internal int Kind()
		{
			return bhm;
		}

		internal void SetKind(int A_0)
		{
			bhm = A_0;
		}

		internal int Size()
		{
			return bho;
		}

		internal void SetSize(int A_0)
		{
			bho = A_0;
		}

		public int RecordLength()
		{
			return 8;
		}

		int RalraRa.OfficeWriter.Shared.ISizedRecord.ᜀ()
		{
			return RecordLength();
		}

		/// <summary>
		/// Reads exactly 8 bytes starting at A_1 and returns the number consumed, which is always
		/// 8.
		/// </summary>
		public int ReadBytes(sbyte[] A_0, int A_1)
		{
			int local_6;
			local_6 = A_1;
			bhm = RalraRa.OfficeWriter.Shared.Int16Codec.ewz(A_0, local_6);
			local_6 = local_6 + 2;
			bhn = RalraRa.OfficeWriter.Shared.Int32Codec.exr(A_0, local_6);
			local_6 = local_6 + 4;
			bho = RalraRa.OfficeWriter.Shared.Int16Codec.ewz(A_0, local_6);
			local_6 = local_6 + 2;
			return local_6 - A_1;
		}

		public int ReadFromStream(System.IO.Stream A_0)
		{
			sbyte[] local_8;
			local_8 = new sbyte[8];

			// Fills all 8 bytes through whichever buffer interface the stream offers, falling back
			// to TextSequences.ᜀ for a plain stream.
			if (A_0 is RalraRa.OfficeWriter.Shared.IBufferSource)
			{
				((RalraRa.OfficeWriter.Shared.IBufferSource)A_0).ᜀ(local_8);
			}
			else
			{
				if (A_0 is IBufferFiller)
				{
					((IBufferFiller)A_0).ᜀ(local_8);
				}
				else
				{
					if (A_0 is RalraRa.OfficeWriter.Shared.IBufferSink)
					{
						((RalraRa.OfficeWriter.Shared.IBufferSink)A_0).ᜀ(local_8);
					}
					else
					{
						RalraRa.OfficeWriter.Shared.TextSequences.ᜀ(A_0, local_8, 0, local_8.Length);
					}
				}
			}
			return ReadBytes(local_8, 0);
		}

		public void WriteBytes(sbyte[] A_0, int A_1)
		{
			int local_9;
			local_9 = A_1;
			RalraRa.OfficeWriter.Shared.Int16Codec.ᜀ(A_0, local_9, bhm);
			local_9 = local_9 + 2;
			RalraRa.OfficeWriter.Shared.Int32Codec.ᜀ(A_0, local_9, bhn);
			local_9 = local_9 + 4;
			RalraRa.OfficeWriter.Shared.Int16Codec.ᜀ(A_0, local_9, bho);
		}

		public override System.String ᜀ()
		{
			System.String local_12;
			System.Text.StringBuilder local_10;
			local_10 = new System.Text.StringBuilder(Module.a("", 4));
			local_10.Append(Module.a("", 4));
			local_10.Append(System.Convert.ToString(base.ᜂ, 16));
			local_10.Append(Module.a("", 4));
			local_10.Append(System.Convert.ToString(DataLength(), 16));
			if (IsInline())
				local_10.Append(Module.a("", 4));
			else
				local_10.Append(Module.a("", 4));
			local_12 = local_10.ToString();
			return local_12;
		}

		internal void AddShifted(int A_0)
		{
			// Adds A_0 doubled to the raw word, so a non-inline record grows by A_0 in DataLength:
			// 0x4000000A plus 3 gives a length of 8. For an inline record the length grows by
			// 2*A_0.
			bhn = bhn + (A_0 << 1);
		}
	}
}
