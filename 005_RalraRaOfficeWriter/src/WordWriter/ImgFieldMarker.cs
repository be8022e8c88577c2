using System.Collections;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary>
	/// A merge field filled with an image: the field becomes one picture character whose character
	/// run points (sprmCPicLocation) at the image's picture descriptor in the Data stream.
	/// </summary>
	internal sealed class ImgFieldMarker : MergeFieldMarker
	{
		private const int SPRM_CPIC_LOCATION = 0x6A03;

		private readonly PictureDescriptor mPic;
		private readonly ImageStorage mStorage;
		private readonly FormatEntry mEntry;

		internal ImgFieldMarker(PictureDescriptor aPic, ImageStorage aStorage, FormatEntry aEntry,
		                        TemplateDocument aDoc, PieceTableLookup aLookup, int aOriginalCP, int aOriginalFC,
		                        string aUnparsedMarker, char aSeparator, bool aPreserveFields)
			: base(aEntry, aDoc, aLookup, aOriginalCP, aOriginalFC, aUnparsedMarker, aSeparator, aPreserveFields)
		{
			mPic = aPic;
			mStorage = aStorage;
			mEntry = aEntry;
		}

		protected internal override void setData(DataSource aDefaultDataSource, string aDefaultName, DataSourceStorage aStorage, WordWriterPropertyBag aPropertyBag)
		{
			DataSource dataSource = determineDataSource(aDefaultDataSource, aDefaultName, aStorage);
			int column = dataSource == null || dataSource.AfterLast ? -1 : getColumnPosition(dataSource);
			if (column == -1)
			{
				// Missing sources and columns are reported as for any merge field.
				base.setData(aDefaultDataSource, aDefaultName, aStorage, aPropertyBag);
				return;
			}
			sbyte[] image = dataSource.getSBytes(column);
			if (dataSource.WasNull || image == null || image.Length == 0)
			{
				setNull();
				return;
			}
			PictureDescriptor pic = mPic;
			if (fieldMarkerTokenizer.m_IsImage)
			{
				// Each image gets its own descriptor, sized as the field asks.
				pic = new PictureDescriptor(fieldMarkerTokenizer.mImgWidth, fieldMarkerTokenizer.mImgHeight);
				pic.LockAspect = mPic.LockAspect;
				pic.SizeRelative = mPic.SizeRelative;
			}
			ImageData stored = mStorage.add(pic, image);

			// A copy of the run's sprms with the picture location set, so that the rows of a
			// repeat block each keep their own image.
			sbyte[] sprm = (sbyte[]) mEntry.SPRM.Clone();
			SprmIterator it = new SprmIterator(sprm, 1);
			while (it.hasNext())
			{
				SprmOperation op = it.next();
				if (op.Operation == (SPRM_CPIC_LOCATION & 0x1FF))
				{
					LittleEndian.putInt(sprm, op.GrpprlOffset, stored.Offset);
				}
			}
			m_FormatList.Clear();
			m_FormatList.Add(new CharacterFormatEntry(sprm, 0));
			setData("\u0001");
		}
	}
}
