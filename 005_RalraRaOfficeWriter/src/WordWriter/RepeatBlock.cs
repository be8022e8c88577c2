/*
 * Describes a named repeat region: its data source, its repetition limit and its CP range.
 * populate fills the range from the bookmark of the same name and throws when no such bookmark
 * exists. Both CPs are 0 until populate runs, so Empty is true before then.
 */
using System;

namespace RalraRa.OfficeWriter.WordWriter
{
using DataSource = RalraRa.OfficeWriter.Shared.DataSource;
using WordWriterPropertyBag = RalraRa.OfficeWriter.Shared.WordWriterPropertyBag;

	internal sealed class RepeatBlock
	{
		internal readonly int mMaxRepetition = -1;
		private readonly int mFieldType;
		internal readonly DataSource mDataSource;
		internal int mEndCP;
		internal readonly System.String mName;
		internal int mStartCP;
		private WordWriterPropertyBag propertyBag;
		internal RepeatBlock(System.String aName, int aMaxRepetition, DataSource aDataSource) : 
			this(aName, aMaxRepetition, aDataSource, 0)
		{
		}
		internal RepeatBlock(System.String aName, int aMaxRepetition, DataSource aDataSource, int fieldType)
		{
			mFieldType = fieldType;
			mName = aName;
			mMaxRepetition = aMaxRepetition;
			mDataSource = aDataSource;
		}

		internal bool Empty
		{
			get
			{
				return mStartCP == mEndCP;
			}
			
		}

		internal string Name
		{
			get
			{
				return mName;
			}
		}

		public int FieldType
		{
			get
			{
				return mFieldType;
			}
		}

		public MarkerMap SubMarkers
		{
			get
			{
				return null;
			}
		}

		internal void  populate(BookmarkAnalyzer aBkmAnalyzer)
		{
			int indx = aBkmAnalyzer.getBookmarkIndex(mName);
			if (indx == - 1)
			{
				throw new SAException(StringResource.BookmarkDoesntExistException + mName);
			}
			mStartCP = aBkmAnalyzer.getBeginCP(indx);
			mEndCP = aBkmAnalyzer.getEndCP(indx);
		}

		/// <summary>
		/// Not a three-way comparison: it returns true only when this block starts strictly after
		/// aOther.
		/// </summary>
		internal bool compareTo(RepeatBlock aOther)
		{
			return mStartCP > aOther.mStartCP;
		}
	}
}
