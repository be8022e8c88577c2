using System;
using System.Data;
using System.IO;
using System.Web;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary>
	/// Fills a Word template (.doc, .docx) with data: Open the template, set the data sources of
	/// its merge fields and the repeat blocks of its bookmarks, Process, then Save.
	/// </summary>
	public sealed class WordTemplate
	{
		private readonly WordWriterPropertyBag mPropertyBag = new WordWriterPropertyBag();
		private readonly WordTemplateData mData = new WordTemplateData();
		private readonly LicenseReader mLicenseKeyReader;
		private string mLicenseKeyStr;
		private IWordTemplate mTemplate;
		private bool mDataSet;
		private bool mProcessed;

		public WordTemplate()
		{
			mLicenseKeyReader = new RegistryLicenseReader(Shared.LicenseKey.GetProductName(VersionInfo.Product), Convert.ToInt32(VersionInfo.PRODUCT_MAJOR_VERSION));
		}

		/// <summary>
		/// NEXT fields move the data source to its next row.
		/// </summary>
		public bool EnableNEXTFields
		{
			get { return mPropertyBag.EnableNextFields; }
			set { mPropertyBag.EnableNextFields = value; }
		}

		public void Open(string fileName)
		{
			Open(new FileStream(fileName, FileMode.Open, FileAccess.Read), true);
		}

		public void Open(Stream stream)
		{
			Open(stream, false);
		}

		private void Open(Stream stream, bool closeOnFinish)
		{
			checkLicenseKey();
			ReadOnlyStorage fileSystem;
			if (XmlTemplate.XmlTemplate.IsDocx(ref stream, ref closeOnFinish, out fileSystem))
			{
				mTemplate = new XmlTemplate.XmlTemplate(mPropertyBag);
			}
			else
			{
				mTemplate = new WordBinaryTemplate(mPropertyBag, fileSystem);
			}
			mTemplate.Open(stream, closeOnFinish);
		}

		/// <summary>
		/// Sets a one-row data source: a value for each column name.
		/// </summary>
		public void SetDataSource(object[] values, string[] columnNames, string dataSourceName)
		{
			if (columnNames != null && values.Length != columnNames.Length)
				throw new SAException(StringResource.DataLengthDoesntMatchNamesLength);
			setDataSource(dataSourceName, new RowWrapper(values, columnNames));
		}

		private void setDataSource(string dataSourceName, DataSource source)
		{
			mData.setDataSource(dataSourceName, source);
			mDataSet = true;
		}

		public void SetRepeatBlock(DataTable table, string bookmark, int maxRepeat)
		{
			setRepeatBlock(bookmark, maxRepeat, new DataSourceWrapper(table));
		}

		private void setRepeatBlock(string bookmark, int maxRepeat, DataSource source)
		{
			mData.addRepetitionBlock(bookmark, maxRepeat, source);
			mDataSet = true;
		}

		public void Process()
		{
			if (mTemplate == null)
				throw new SAException(StringResource.MustCallOpenFirst);
			if (!mDataSet)
				throw new SAException(StringResource.MustSetDatasourceFirst);
			try
			{
				Shared.LicenseKey.Lock(mPropertyBag.LicenseKey);
				mTemplate.Process(false, mData);
			}
			finally
			{
				Shared.LicenseKey.Unlock();
			}
			mProcessed = true;
		}

		public void Save(string fileName)
		{
			using (FileStream stream = new FileStream(fileName, FileMode.Create))
				Save(stream);
		}

		public void Save(Stream stream)
		{
			if (!mProcessed)
				throw new SAException(StringResource.MustCallProcessFirst);
			mTemplate.Save(stream);
		}

		/// <summary>
		/// Sends the document to the browser, as a download or (openInBrowser) to be shown.
		/// </summary>
		public void Save(HttpResponse response, string fileName, bool openInBrowser)
		{
			if (!mProcessed)
				throw new SAException(StringResource.MustCallProcessFirst);
			response.ContentType = mTemplate.ContentType;
			response.AddHeader("Content-Disposition", (openInBrowser ? "inline" : "attachment") + ";fileName=\"" + fileName + "\"");
			Save(response.OutputStream);
			response.Flush();
		}

		/// <summary>
		/// The installed key must be valid for this product; the property bag keeps it for the
		/// engines.
		/// </summary>
		private void checkLicenseKey()
		{
			if (mLicenseKeyStr == null)
			{
				try
				{
					mLicenseKeyStr = mLicenseKeyReader.KeyString;
				}
				catch (LicenseKeyException ex)
				{
					throw new SARuntimeException(StringResource.LicenseException + ex.Message + ": (" + VersionInfo.Version + ")");
				}
			}
			mPropertyBag.LicenseKey = LicenseKeyValidator.Validate(mLicenseKeyStr, Shared.LicenseKey.Product.WordWriterWindows, Convert.ToInt32(VersionInfo.PRODUCT_MAJOR_VERSION));
		}
	}
}
