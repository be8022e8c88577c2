using System.Web;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	// This class provides functions which are available from the WordApplication
	// interface.
	internal sealed class WordApplicationModel
	{   
		private bool _preserve = true;
        private bool alwaysUseUnicode = true;
        private bool minimizeFileSize = true;
        private const string mDefaultContentType ="application/vnd.ms-word";
        private readonly LicenseReader mLicenseKeyReader;
        private LicenseKey mLicenseKeyObj;
        private string mLicenseKeyStr;
		
		// Constructor which sets up the reader for the installed license key
        public WordApplicationModel()
		{
            // The licence is looked up by product name and major version.
            mLicenseKeyReader = new RegistryLicenseReader(LicenseKey.GetProductName(VersionInfo.Product), System.Convert.ToInt32(VersionInfo.PRODUCT_MAJOR_VERSION));
		}
		
        public LicenseKey LicenseKeyObject
		{
			get
			{
				// Decoded once and then cached. Decode failures are rethrown as SARuntimeException
				// with the version text added.
				if (mLicenseKeyObj == null)
				{
					try
					{						
						LicenseKeyAsString = mLicenseKeyReader.KeyString;
						mLicenseKeyObj = LicenseKey.Decode(LicenseKeyAsString);
					}
                    catch (LicenseKeyException ex)
					{
						// Wrap license key exceptions so that a stack trace is associated
                        // with the failure and third party developers can report the error
                        // returned by the RalraRa.OfficeWriter.Shared.LicenseKey class.
						throw new SARuntimeException(ex.Message + ": (" + VersionInfo.Version + ")");
					}
				}
				return mLicenseKeyObj;
			}
        }

        public string LicenseKeyAsString
        {
            get
            {
                // Falls back to re-encoding the key object when no string was assigned. This can
                // trigger the registry read through LicenseKeyObject.
                if (mLicenseKeyStr == null)
                {
                    if (mLicenseKeyObj == null)
                    {
                        mLicenseKeyObj = LicenseKeyObject;
                    }
                    mLicenseKeyStr = mLicenseKeyObj.Encode();
                }
                return mLicenseKeyStr;
            }
            set
            {
                mLicenseKeyStr = value;
            }
        }
		
		public string DefaultContentType
		{
			get
			{
				return mDefaultContentType;
			}
		}
		
		public bool Preserve
		{
			get
			{
				return this._preserve;
			}
			set
			{
				this._preserve = value;
			}
		}

        public bool AlwaysUseUnicode
        {
            get
            {
                return alwaysUseUnicode;
            }
            set
            {
                this.alwaysUseUnicode = value;
            }
        }

        [System.Obsolete("This option wass added because of the potential computational intensity, but" +
                         "profiling concluded that there was negligible change, so the property is always true.", true)]
        public bool MinimizeFileSize
        {
            get
            {
                return this.minimizeFileSize;
            }
            set
            {
                this.minimizeFileSize = value;
            }
        }

        /// <summary>
        /// Creates a blank internal model for a <see cref="Document"/> based upon
        /// the open model's <see cref="WordApplication"/>.
        /// </summary>
        public Document create()
        {
            System.IO.Stream ins = null;
            string base_ref = "blank.doc"; //use the first doc
            
            // The blank template is a resource embedded in this assembly. A missing resource
            // raises SARuntimeException.
            ins = StorageFactory.getResourceFromPackage("", base_ref, GetType().Assembly);

            if (ins == null)
                throw new SARuntimeException("Failed to open blank document resource");
            
            try
            {
                return open(ins);
            }
            catch (System.IO.IOException e)
            {
                throw new SARuntimeException(e);
            }
        }
        
        /// <summary>
        /// Returns a <see cref="Document"/> based upon the given input stream for
        /// the specified <see cref="WordApplication"/>.
        /// </summary>
        public Document open(System.IO.Stream aStream)
        {
            // Every open, including create, validates the key and requires the Enterprise edition
            // before anything is parsed.
            checkLicenseKey();
            return new Document(new WWDocument(aStream));
        }
        
        private void checkLicenseKey()
        {
            mLicenseKeyObj = LicenseKeyValidator.Validate(LicenseKeyAsString, LicenseKey.Product.WordWriterWindows, System.Convert.ToInt32(VersionInfo.PRODUCT_MAJOR_VERSION));
            
            // A valid key for any other edition is rejected.
            if (!mLicenseKeyObj.EnterpriseEdition)
            {
                throw LicenseKeyExceptionFactory.CreateEnterpriseEdition("WordWriter Application");
            }
        }

        /// <summary>
        /// Returns a <see cref="Document"/> based upon the given file name for
        /// the specified <see cref="WordApplication"/>.
        /// </summary>
        public Document open(string aFileName)
        {
            System.IO.FileStream instream = null;
            Document doc = null;
            try
            {
                // The finally block closes the stream even when open throws.
                instream = new System.IO.FileStream(aFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                doc = open(instream);
                instream.Close();
            }
            finally
            {
                if (instream != null)
                {
                    instream.Close();
                    instream = null;
                }
            }
            return doc;
        }
		
		// constructor twin to previous method
		public Document open(WordTemplate wwt)
		{
            System.IO.MemoryStream mem = new System.IO.MemoryStream();
            // The template is first saved to memory, and the document is parsed from a new stream
            // over those bytes.
            wwt.Save(mem);
			sbyte[] byteRep = SupportClass.ToSByteArray(mem.ToArray());
			System.IO.MemoryStream repClone = new System.IO.MemoryStream(SupportClass.ToByteArray(byteRep));
			
			return open(repClone);
		}
        
        /// <summary>
        /// Saves the given <see cref="Document"/> with the specified file name using the
        /// <see cref="WordApplication"/> belonging to the given <see cref="Document"/>
        /// </summary>
        public void save(Document aDoc, string fileName)
        {
            using (System.IO.FileStream stream = new System.IO.FileStream(fileName, System.IO.FileMode.Create))
                save(aDoc, stream);
        }
        
        /// <summary>
        /// Saves the given <see cref="Document"/> with the specified output stream using the
        /// <see cref="WordApplication"/> belonging to the given <see cref="Document"/>
        /// </summary>
        public void save(Document aDoc, System.IO.Stream aOut)
        {
            try
            {
                // The licence is locked for the whole write and always unlocked in finally, even
                // when the write fails.
                LicenseKey.Lock(LicenseKeyObject);
                ((WWDocument) aDoc.Model).write(aOut, _preserve, minimizeFileSize, AlwaysUseUnicode);
            }
            catch (System.Exception e)
            {
                throw e;
            }
            finally
            {
                LicenseKey.Unlock();
            }
        }

        public void save(Document aDoc, HttpResponse aResponse, string fileName, bool aOpenInBrowser, string aContentType)
        {
            // The file name goes into the header inside quotes as given. "attachment" asks the
            // browser to download the file, while "inline" asks it to display it.
            aResponse.ContentType = aContentType;
            System.Text.StringBuilder aSb;
            
            if (!aOpenInBrowser)
            {
                aSb = new System.Text.StringBuilder("attachment;fileName=\"");
            }
            else
            {
                aSb = new System.Text.StringBuilder("inline;fileName=\"");
            }
            
            aSb.Append(fileName);
            aSb.Append("\"");
            aResponse.AddHeader("Content-Disposition", aSb.ToString());
            // The document is written straight into the response output and then flushed.
            save(aDoc, aResponse.OutputStream);
            aResponse.Flush();
        }
    }
}
