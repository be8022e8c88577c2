/*
 * Holds one style entry (index, visibility, title, lock flag, depth and name) and turns it into a
 * group of binary records. BuildRecords builds a RecordGroup and adds its children in a fixed
 * order. It calls AddProperties to fill the attribute record from the stored fields. Name, title
 * and a numbered label are encoded with the code page from CodePages.ᜁ() before being stored as
 * byte properties.
 */
using System;

namespace RalraRa.OfficeWriter.WordWriter
{
	internal sealed partial class StyleRecord : PartBase
	{
		/// <summary>
		/// The argument order differs from the field order: A_0 is the index, A_2 the title, A_4
		/// the depth and A_5 the name.
		/// </summary>
		public StyleRecord(int A_0, bool A_1, System.String A_2, bool A_3, int A_4, System.String A_5)
				: base() {
			cgi = A_0;
			cgj = A_1;
			cgk = A_2;
			cgl = A_3;
			cgm = A_4;
			cgn = A_5;
		}

		public System.String Name()
		{
			return cgn;
		}

		public void SetName(System.String A_0)
		{
			cgn = A_0;
		}

		public System.String Title()
		{
			return cgk;
		}

		public void SetTitle(System.String A_0)
		{
			cgk = A_0;
		}

		public int Depth()
		{
			return cgm;
		}

		public void SetDepth(int A_0)
		{
			cgm = A_0;
		}

		public int Index()
		{
			return cgi;
		}

		public void SetIndex(int A_0)
		{
			cgi = A_0;
		}

		public bool IsVisible()
		{
			return cgj;
		}

		public void SetVisible(bool A_0)
		{
			cgj = A_0;
		}

		public bool IsLocked()
		{
			return cgl;
		}

		public void SetLocked(bool A_0)
		{
			cgl = A_0;
		}

		public override int ᜀ()
		{
			return 7259;
		}

		public override int ᜁ()
		{
			return 8640;
		}

		public override int PayloadCode()
		{
			return 116;
		}

		/// <summary>
		/// A_0 is passed on to AddProperties, where it numbers the label; A_1 goes into the sheet
		/// record and also chooses the control record payload.
		/// </summary>
		public override RalraRa.OfficeWriter.Shared.RecordGroup BuildRecords(int A_0,
				int A_1) {

			RalraRa.OfficeWriter.Shared.RecordGroup local_2;
			RalraRa.OfficeWriter.Shared.SheetRecord local_3;
			RalraRa.OfficeWriter.Shared.AttributeRecord local_4;
			RalraRa.OfficeWriter.Shared.ImageRecord local_5;
			RalraRa.OfficeWriter.Shared.ControlRecord local_6;
			RalraRa.OfficeWriter.Shared.LinkRecord local_7;

			local_2 = new RalraRa.OfficeWriter.Shared.RecordGroup();
			local_2.ᜂ(unchecked((short)0xF004));
			local_2.ᜁ((short)0x000F);
			local_3 = new RalraRa.OfficeWriter.Shared.SheetRecord();
			local_3.ᜁ(A_1);
			local_3.ᜀ(0x0A00);
			((RalraRa.OfficeWriter.Shared.FormatPart)local_3).ᜁ((short)0x0882);
			local_3.ᜂ(unchecked((short)0xF00A));
			// Children are added in this order: sheet, attribute, image, control, link.
			local_2.ᜀ(local_3);
			local_4 = new RalraRa.OfficeWriter.Shared.AttributeRecord();
			local_4.ᜂ(unchecked((short)0xF00B));
			((RalraRa.OfficeWriter.Shared.FormatPart)local_4).ᜁ((short)0xB3);
			AddProperties(local_4, A_0);
			local_2.ᜀ(local_4);
			local_5 = new RalraRa.OfficeWriter.Shared.ImageRecord();
			local_5.ᜀ(new sbyte[] { -113, 3, 2, 0, 0, 0, -112, 3, 0, 0, 0, 0, -111, 3, 2, 0, 0, 0, -110,
							3, 0, 0, 0, 0, -65, 3, 0, 0, 0, -128 });
			local_5.ᜁ((short)0x0053);
			local_5.ᜂ(unchecked((short)0xF122));
			local_2.ᜀ(local_5);
			local_6 = new RalraRa.OfficeWriter.Shared.ControlRecord();
			local_6.ᜀ(true);
			// The control payload is four zero bytes unless A_1 is 2051, in which case its first
			// byte is 1.
			if (A_1 != 2051)
			{
				local_6.ᜀ(new sbyte[4]);
			}
			else
			{
				local_6.ᜀ(new sbyte[] { 1, 0, 0, 0 });
			}
			local_6.ᜂ(unchecked((short)0xF010));
			local_2.ᜀ(local_6);
			local_7 = new RalraRa.OfficeWriter.Shared.LinkRecord();
			local_7.ᜂ(unchecked((short)0xF011));
			local_7.ᜀ(new sbyte[] { 1, 0, 0, 0 });
			local_2.ᜀ(local_7);

			return local_2;
		}

		void AddProperties(RalraRa.OfficeWriter.Shared.AttributeRecord A_0, int A_1)
		{
			sbyte[] local_39;
			sbyte[] local_40;
			sbyte[] local_41;

			// Add the properties
			if (cgj)
			{
				// The visibility property is written only when cgj is set; otherwise it is simply
				// left out.
				A_0.ᜀ(new RalraRa.OfficeWriter.Shared.IntValueRecord((short)0x0004, 0x013B0000));
			}

			// These start empty so that if encoding throws an IOException, the byte properties
			// below are still added, with empty payloads.
			local_39 = new sbyte[0];
			local_40 = new sbyte[0];
			local_41 = new sbyte[0];

			try
			{
				// A '\0' is appended to the name before encoding, so the stored bytes end with a
				// terminator; the title gets the same treatment.
				local_39 = RalraRa.OfficeWriter.Shared.TextSequences.ᜀ(System.Text.Encoding.GetEncoding(RalraRa.OfficeWriter.Shared.CodePages.ᜁ())
					.GetBytes(cgn + '\0'));

				local_40 = RalraRa.OfficeWriter.Shared.TextSequences.ᜀ(System.Text.Encoding.GetEncoding(RalraRa.OfficeWriter.Shared.CodePages.ᜁ())
					.GetBytes(cgk + '\0'));

				// The label is the number A_1 + 1 placed between two Module.a pieces; for A_1 = 0
				// the number written is 1.
				local_41 = RalraRa.OfficeWriter.Shared.TextSequences.ᜀ(System.Text.Encoding.GetEncoding(RalraRa.OfficeWriter.Shared.CodePages.ᜁ()).GetBytes(
							Module.a("", 7) + (A_1 + 1) + Module.a("", 7)));
			}
			catch (System.IO.IOException)
			{
			}

			A_0.ᜀ(new RalraRa.OfficeWriter.Shared.WordBytesPropertyItem(unchecked((short)0xC0C0), local_39));

			// A depth of 36 writes no depth property; any other depth is shifted into the upper 16
			// bits, so a depth of 3 becomes 0x30000.
			if (cgm != 36)
			{
				A_0.ᜀ(new RalraRa.OfficeWriter.Shared.IntValueRecord((short)0x00C3, cgm << 16));
			}

			A_0.ᜀ(new RalraRa.OfficeWriter.Shared.WordBytesPropertyItem(unchecked((short)0xC0C5), local_40));
			A_0.ᜀ(new RalraRa.OfficeWriter.Shared.IntValueRecord((short)0x00FF, unchecked((int)0xC0804000)));
			A_0.ᜀ(new RalraRa.OfficeWriter.Shared.WordLinkPropertyItem(0x0181, cgi));

			// The lock property is added only when cgl is set.
			if ((cgl))
			{
				A_0.ᜀ(new RalraRa.OfficeWriter.Shared.IntValueRecord((short)0x0182, 0x8000));
			}

			A_0.ᜀ(new RalraRa.OfficeWriter.Shared.WordFlagPropertyItem(447, 1048592));
			A_0.ᜀ(new RalraRa.OfficeWriter.Shared.WordFlagPropertyItem(511, 0x00080000));
			A_0.ᜀ(new RalraRa.OfficeWriter.Shared.WordBytesPropertyItem(unchecked((short)0xC380), local_41));
			A_0.ᜀ(new RalraRa.OfficeWriter.Shared.WordFlagPropertyItem(959, 0x00200020));
		}
	}
}
