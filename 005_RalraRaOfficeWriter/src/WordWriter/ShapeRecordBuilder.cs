/*
 * Holds six settings for an embedded object shape and turns them into a container record with five
 * children, in this order: a shape group record, a shape record with properties, a child anchor
 * with fixed bytes, an option record and a client data record. BuildRecord's right argument
 * becomes the group's shape id and picks the option data. Its left argument feeds AddProperties,
 * which names the data entry after it.
 */
using RalraRa.OfficeWriter.Shared;
using System;

namespace RalraRa.OfficeWriter.WordWriter
{
	sealed internal class ShapeRecordBuilder : ShapeRecordBase
	{
		public ShapeRecordBuilder(int oleid, bool objupdate, String oletype, bool objautocolorpref, int olewidthtwips, String oleprogid)
		{
			// Arguments are stored by position: ordinal, useEncoding, primaryName, hasSecondary,
			// flags, displayName.
			ordinal = oleid;
			useEncoding = objupdate;
			primaryName = oletype;
			hasSecondary = objautocolorpref;
			flags = olewidthtwips;
			displayName = oleprogid;
		}

		public string DisplayName()
		{
			return displayName;
		}

		public void DisplayName(string value)
		{
			displayName = value;
		}

		public string PrimaryName()
		{
			return primaryName;
		}

		public void PrimaryName(string value)
		{
			primaryName = value;
		}

		public int Flags()
		{
			return flags;
		}

		public void Flags(int value)
		{
			flags = value;
		}

		public int Ordinal()
		{
			return ordinal;
		}

		public void Ordinal(int value)
		{
			ordinal = value;
		}

		public bool UseEncoding()
		{
			return useEncoding;
		}

		public void UseEncoding(bool value)
		{
			useEncoding = value;
		}

		public bool HasSecondary()
		{
			return hasSecondary;
		}

		public void HasSecondary(bool value)
		{
			hasSecondary = value;
		}

		public override int GetRecordType()
		{
			// Together with GetPayloadSize and GetRecordKind, this returns a fixed value that is
			// the same for every instance.
			return 7259;
		}

		public override int GetPayloadSize()
		{
			return 8640;
		}

		public override int GetRecordKind()
		{
			return 116;
		}

		public override RalraRa.OfficeWriter.Shared.ContainerRecord BuildRecord(int left, int right)
		{
			RalraRa.OfficeWriter.Shared.ContainerRecord OLE2Rec = new RalraRa.OfficeWriter.Shared.ContainerRecord();
			OLE2Rec.SetRecordId((short)-4092);
			OLE2Rec.SetOptions((short)15);
			RalraRa.OfficeWriter.Shared.ShapeGroupRecord specFlag = new RalraRa.OfficeWriter.Shared.ShapeGroupRecord();
			specFlag.SetShapeId(right);
			specFlag.SetFlags(2560);
			specFlag.SetOptions((short)2178);
			specFlag.SetRecordId((short)-4086);
			OLE2Rec.AddChild(specFlag);

			RalraRa.OfficeWriter.Shared.ShapeRecord ShapeRec = new RalraRa.OfficeWriter.Shared.ShapeRecord();
			ShapeRec.SetRecordId((short)-4085);
			ShapeRec.SetOptions((short)179);
			AddProperties(ShapeRec, left);
			OLE2Rec.AddChild(ShapeRec);

			RalraRa.OfficeWriter.Shared.ChildAnchorRecord ChildRec = new RalraRa.OfficeWriter.Shared.ChildAnchorRecord();
			ChildRec.SetData(new sbyte[]{-113,
					3,
					2,
					0,
					0,
					0,
					-112,
					3,
					0,
					0,
					0,
					0,
					-111,
					3,
					2,
					0,
					0,
					0,
					-110,
					3,
					0,
					0,
					0,
					0,
					-65,
					3,
					0,
					0,
					0,
					-128});
			ChildRec.SetOptions((short)83);
			ChildRec.SetRecordId((short)-3806);
			OLE2Rec.AddChild(ChildRec);

			RalraRa.OfficeWriter.Shared.OptionRecord optionbits = new RalraRa.OfficeWriter.Shared.OptionRecord();
			optionbits.SetEnabled(true);
			// The option data's first byte is 1 only when the shape id equals 2051, and 0
			// otherwise.
			if(right == 2051)
				optionbits.SetData(new sbyte[]{0x01, 0x00, 0x00, 0x00});
			else
				optionbits.SetData(new sbyte[]{0x00, 0x00, 0x00, 0x00});
			optionbits.SetRecordId((short)-4080);
			OLE2Rec.AddChild(optionbits);
	
			RalraRa.OfficeWriter.Shared.ClientDataRecord OLE2ClientRec = new RalraRa.OfficeWriter.Shared.ClientDataRecord();
			OLE2ClientRec.SetRecordId((short)-4079);
			OLE2ClientRec.SetData(new sbyte[]{0x01, 0x00, 0x00, 0x00});
			OLE2Rec.AddChild(OLE2ClientRec);
			return OLE2Rec;
		}
		
		private void AddProperties(RalraRa.OfficeWriter.Shared.ShapeRecord dgg, int id)
		{
			sbyte[] emptyarray, emptyarray1, olebuffer;

			// Property order follows these calls. The useEncoding property comes first when
			// present, and hasSecondary inserts one more after the ordinal.
			if(this.useEncoding)
				dgg.AddProperty(new RalraRa.OfficeWriter.Shared.IntegerRecord((short)4, 20643840));

			// The buffers start empty, so if an IOException is caught, the binary properties below
			// are still added with empty data.
			emptyarray = new sbyte[0];
			emptyarray1 = new sbyte[0];
			olebuffer = new sbyte[0];
			try
			{
				// Both names get a trailing NUL before encoding with the encoding named by
				// Global.EncodingName().
				emptyarray = RalraRa.OfficeWriter.Shared.StreamUtil.ToSBytes(System.Text.Encoding.GetEncoding(Global.EncodingName()).GetBytes(displayName + '\0'));
				emptyarray1 = RalraRa.OfficeWriter.Shared.StreamUtil.ToSBytes(System.Text.Encoding.GetEncoding(Global.EncodingName()).GetBytes(primaryName + '\0'));
				// This name has no NUL and uses id plus one; for example, id 0 gives "Data1Data".
				olebuffer = RalraRa.OfficeWriter.Shared.StreamUtil.ToSBytes(System.Text.Encoding.GetEncoding(Global.EncodingName()).GetBytes("Data" + (id + 1) + "Data"));
			}
			catch(System.IO.IOException ) {}

			dgg.AddProperty(new RalraRa.OfficeWriter.Shared.BinaryRecord((short)-16192, emptyarray));
			// When flags is 36, this property is left out. Otherwise flags goes into the upper 16
			// bits; for example, 5 becomes 0x00050000.
			if(this.flags != 36)
				dgg.AddProperty(new RalraRa.OfficeWriter.Shared.IntegerRecord((short)0x00C3, this.flags << 16));
			dgg.AddProperty(new RalraRa.OfficeWriter.Shared.BinaryRecord((short)-16187, emptyarray1));
			dgg.AddProperty(new RalraRa.OfficeWriter.Shared.IntegerRecord((short)0x00FF, unchecked((int)0xC0804000)));
			dgg.AddProperty(new RalraRa.OfficeWriter.Shared.OffsetRecord(0x0181, this.ordinal));
		
			if(this.hasSecondary)
			{
				dgg.AddProperty(new RalraRa.OfficeWriter.Shared.IntegerRecord((short)0x0182, 0x00008000));
			}

			dgg.AddProperty(new RalraRa.OfficeWriter.Shared.CounterRecord(447, unchecked((int)0x00100010)));		
			dgg.AddProperty(new RalraRa.OfficeWriter.Shared.CounterRecord(511, unchecked((int)0x00080000)));
			dgg.AddProperty(new RalraRa.OfficeWriter.Shared.BinaryRecord((short)-15488, olebuffer));
			dgg.AddProperty(new RalraRa.OfficeWriter.Shared.CounterRecord(959, unchecked((int)0x00200020)));
		}

		int ordinal, flags;
		bool useEncoding, hasSecondary;
		String primaryName, displayName;

	}
}
