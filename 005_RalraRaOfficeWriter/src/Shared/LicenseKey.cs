using System;

/// <summary>
/// The base LicenseKey class. This holds all data for decoded keys, and provides generic validation checks.
/// </summary>
namespace RalraRa.OfficeWriter.Shared
{
	using System.Threading;

	/// <summary>
	/// Base class for all decoded key layouts. Subclasses own the field encoding, and this class
	/// derives names, edition groupings and expiry from those fields.
	/// </summary>
	abstract class LicenseKey
	{
        /// <summary>
        /// Currently there are 13 editions. If you add a new edition, this const must be incremented. 
        /// Logic in places will depend on this to ensure new editions made it into the updated logic.
        /// </summary>
        public const int NumberOfEditions = 13;

		/// <summary>
		/// Alphabet of 32 symbols used to read key characters. CharValue returns the index of a
		/// character in this string, so changing its order changes how every key decodes.
		/// </summary>
		protected const string Base32 = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
		/// <summary>
		/// Shared by all keys in the process and guarded by locking on typeof(LicenseKey). It is
		/// set by Lock and cleared only by Unlock.
		/// </summary>
		private static bool _inUse;

        public enum Authority : byte
        {
            RalraRa = 0,
            Kana = 1,
            ComponentSource = 2
        }

        /**
         * Defines the key format version values. These values correspond to a key's
         * actual format, and are located in clearText[0].
         */
        internal enum Format : byte
        {
            /// <summary>
            /// This is the Version 1 License Key. The key is printed in the following format:<br />
            /// XXXX-XXXX-XXXX-XXXX-XXXX (all hash characters)
            /// Superceeded by Layout3 in 2004;
            /// </summary>
            Layout1 = 0,
            /// <summary>
            /// This is the Version 2 License Key. The key is printed in the following format:<br />
            /// AXXXX-XXXXX-XXXXX-XXXXX (first character the key version, all hash characters)
            /// Superceeded by Layout3 in 2004;
            /// </summary>
            Layout2 = 1,
            /// <summary>
            /// This is the Version 3 License Key. The key is printed in the following format:<br />
            /// XXXXXX-XXXX-XXXX-XXXXXX (middle character is the key version, all other hash characters)
            /// Currently the one in use.
            /// </summary>
            Layout3 = 2
        }

        /**
         * Specifies which product a key is for. Cannot be null. The values correspond
         * to the value residing in clearText[18].  The values are split between 2 halves, values < 128 and >= 128. The upper
         * and lower halves of the value are interchanged in clearText[18] to prevent 
         * a given key from working in a diffrent product. The mapping values here describe how to map the decimal value residing in
         * clearText[18] to the appropriate module/product.
         */
        public enum Product : byte
        {
            [Obsolete("Has been used once for KANA v1 licenses, real COM keys should be Windows")]
            ExcelWriterCom							= 1,
            ExcelWriterJava							= 2,
            ExcelWriterWindows						= 3,
            WordWriterJava							= 6,
            WordWriterWindows						= 7,
            FileUpWindows							= 8,
            FileUpEE								= 9,
            OfficeWriterJava						= 10,
            OfficeWriterWindows						= 11,
            ReportingServicesWindows				= 12
        }

        public enum Platform : byte
        {
            Windows									= 0,
            Java									= 1
        }

        /**
         * Defines the product editions. This is not set directly, and cannot be set directly.
         * This is provided by the Get/Set FlagAsXXX methods. Currently the FlagAsEnterprise/EnterpriseDev,
         * FlagAsStandard/StandardDev methods have nearly identical implementations. They are distinct
         * because of the fact that they may diverge some day. As it stands, they have no distinct
         * functionality except the way they are flagged within the database. The limited value is rather self
         * explanitory. Free is for the upgrade product downloads. These downloads come with a key that
         * you can use as a Standard key to fire off the Exchange connector events/subscription installer. Both include
         * a free promo key so you can evaluate the product (and its out-of-box functionality).
         */
        public enum Edition : byte
        {
            Standard								= 0,
            StandardDev                             = 6,
            StandardTestingStaging                  = 12,
            Enterprise								= 1,
            EnterpriseDev							= 2,
            EnterpriseTestingStaging                = 11,
            ReportingServices                       = 8,
            ReportingServicesDev                    = 10,
            Professional                            = 9,
            Limited									= 3,
            Free									= 5,
            DesktopRuntime                          = 7,
            DesktopDev								= 4
        }

        public enum Evaluation : byte
        {
            Eval									= 0x00,
            Permanent								= 0x01
        }

        public enum Expiration : byte
        {
            In30Days								= 0x00,
            In60Days								= 0x01,
            In90Days								= 0x02,
            In120Days								= 0x03
        }

        public enum ClientRequirement : byte
        {
            InstallationKeyMustMatch,
            NameHashMustMatch
        }

		#region Properties

		public abstract ClientRequirement ClientInfoReq
		{ get; set; }
		public abstract int ComputerNameHash
		{ get; set; }
		public abstract DateTime CreatedDate
		{ get; set; }
		[Obsolete("Use CreatedDate instead")]
		public abstract int CreatedDay
		{ get; set; }
		public abstract int CreatedMonth
		{ get; set; }
		public abstract int CreatedYear
		{ get; set; }
		public abstract Expiration ExpirePeriod
		{ get; set; }
		public abstract Evaluation KeyType
		{ get; set; }
		public abstract Authority LicenseAuthority
		{ get; set; }
		public abstract int MajorVersion
		{ get; internal set; }
		public abstract int MaxCpuCount
		{ get; set; }
		public abstract Product ProductId
		{ get; internal set; }
		public abstract int SerialNumber
		{ get; set; }
		public abstract Edition ProductEdition
		{ get; set; }

		public abstract bool SupportsEditions
		{ get; }
		#endregion

		#region Abstract Members
		public abstract string Encode();
		internal LicenseKey(Format licenseFormat)
		{
			LicenseFormat = licenseFormat;
		}
		public abstract override string ToString();
		#endregion

		public static int NumberOfProductEditions
		{ get { return NumberOfEditions; } }
		internal Format LicenseFormat
		{ get; private set; }
		/// <summary>
		/// Period mapping: In30Days or an unlisted value gives 30 days, and the others give 60, 90
		/// or 120 days. For example, a key created on day D with In90Days expires on D plus 90
		/// days.
		/// </summary>
		public DateTime ExpireDate
		{
			get
			{
				int addDays = 30;
				switch (ExpirePeriod)
				{
					case Expiration.In60Days:
						addDays = 60;
						break;
					case Expiration.In90Days:
						addDays = 90;
						break;
					case Expiration.In120Days:
						addDays = 120;
						break;
				}
				return CreatedDate.AddDays(addDays);
			}
		}
		/// <summary>
		/// DesktopDev counts as a developer edition here, but Lock does not block it. Only
		/// EnterpriseDev, StandardDev and Free are blocked there.
		/// </summary>
		public bool DeveloperEdition
		{ 
			get 
			{ 
				switch (ProductEdition)
				{
					case Edition.DesktopDev:
					case Edition.EnterpriseDev:
					case Edition.StandardDev:
					case Edition.ReportingServicesDev:
						return true;
				}
				return false; 
			} 
		}
		public bool EnterpriseEdition
		{ 
			get 
			{ 
				switch (ProductEdition)
				{
					case Edition.Enterprise:
					case Edition.EnterpriseDev:
                    case Edition.EnterpriseTestingStaging:
						return true;
				}
				return false; 
			} 
		}
		public bool StandardEdition
		{ 
			get 
			{ 
				switch (ProductEdition)
				{
					case Edition.Standard:
					case Edition.StandardDev:
                    case Edition.StandardTestingStaging:
						return true;
				}
				return false; 
			} 
		}
		public bool FreeEdition
		{
			get { return ProductEdition == Edition.Free; }
		}
		public string LicenseAuthorityName
		{
			get
			{
				switch (LicenseAuthority)
				{
					case LicenseKey.Authority.ComponentSource:
						return "Component Source";
					case LicenseKey.Authority.Kana:
						return "Kana";
					case LicenseKey.Authority.RalraRa:
						return "RalraRa";
					default:
						return "Unknown Authority";
				}
			}
		}

		/* Begin Functions */
		private static int GetLicenseKeyFormat(string keyString)
		{
			// The second character carries the layout number in bits 2 to 4. For example, the
			// value 9 (binary 01001) gives (9 & 28) >> 2 = 2, which is Layout3.
			int t = CharValue(keyString[1]);
			if (t < 0)
				throw LicenseKeyException.createInvalidKey("data is improperly formatted.\n");

			int license_type = (t & 28) >> 2;

			return license_type;
		}

		/// <summary>
		/// Returns the index 0 to 31 within Base32, or -1 when the character is not in the
		/// alphabet. The search is case-sensitive, so lowercase letters give -1.
		/// </summary>
		protected static int CharValue(char c)
		{
			for (int i = 0; i < Base32.Length; ++i)
				if (Base32[i] == c)
					return i;
			return -1;
		}
		/// <summary>
		/// Picks the layout class from the product and version. ExcelWriter products before version
		/// 4 use LicenseKey1, any other product before version 8 uses LicenseKey2, and everything
		/// else uses LicenseKey3.
		/// </summary>
		public static LicenseKey CreateLicenseKey(Product productId, int majorVersion)
		{ 
			if (productId == Product.ExcelWriterWindows || productId == Product.ExcelWriterJava || productId == Product.ExcelWriterCom)
			{
				if (majorVersion < 4)
				{
					return new LicenseKey1() { ProductId = productId, MajorVersion = majorVersion };
				}
			}
			if (majorVersion < 8)
			{
				return new LicenseKey2() { ProductId = productId, MajorVersion = majorVersion };
			}

			return new LicenseKey3() {ProductId = productId, MajorVersion = majorVersion };
		}
		
		/// <summary>
		/// Every layout is accepted only as 23 characters with dashes at positions 6, 11 and 16. A
		/// null string throws on the Length access before any of these checks.
		/// </summary>
		public static LicenseKey Decode(string keyString)
		{
			if (keyString.Length != 23)
				throw LicenseKeyException.createInvalidKey("format is out of range.\n");

			if ((keyString[6] != '-') || (keyString[11] != '-') || (keyString[16] != '-'))
				throw LicenseKeyException.createInvalidKey("Invalid license key format.  Correct format is of the form: XXXXXX-XXXX-XXXX-XXXXXX.\n");

			// Layouts 1 and 2 both go to the legacy decoder. A layout value of 3 to 7 throws as
			// improperly formatted.
			switch (GetLicenseKeyFormat(keyString))
			{
				case (byte)Format.Layout1:
				case (byte)Format.Layout2:
					return LegacyLicenseKey.Decode(keyString);
				case (byte)Format.Layout3:
					return new LicenseKey3(keyString);
				default:
					throw LicenseKeyException.createInvalidKey("data is improperly formatted.\n");
			}


		}


		/// <summary>
		/// Returns "" for products that are not listed, such as FileUpEE. Callers that split this
		/// name on "_" depend on the underscore being present.
		/// </summary>
		public static string GetProductName(Product product)
		{
        	switch (product)
			{
				case Product.OfficeWriterJava:
					return "OfficeWriter_Java";
				case Product.OfficeWriterWindows:
					return "OfficeWriter_WIN";
				case Product.ReportingServicesWindows:
					return "OfficeWriterRS_WIN";
				case Product.ExcelWriterCom:
					return "ExcelWriter_COM";
				case Product.ExcelWriterJava:
					return "ExcelWriter_Java";
				case Product.ExcelWriterWindows:
					return "ExcelWriter_WIN";
                case Product.WordWriterWindows:
			        return "WordWriter_WIN";
                case Product.WordWriterJava:
                    return "WordWriter_Java";
                case Product.FileUpWindows:
			        return "FileUp_WIN";
				default:
					return "";
			}
        }

		public static Platform GetProductPlatform(Product productId)
		{
		    switch (productId)
		    {
		        case Product.ExcelWriterJava:
		        case Product.OfficeWriterJava:
		        case Product.WordWriterJava:
                    return Platform.Java;
		        default:
		            return Platform.Windows;
		    }
		}
		public static string GetProductEditionName(Edition edition)
		{
			switch (edition)
			{
				case Edition.DesktopRuntime:
					return "Desktop Edition Run-Time";
				case Edition.DesktopDev:
					return "Desktop Edition Design-Time";
				case Edition.EnterpriseDev:
					return "Enterprise Edition Developer";
				case Edition.Enterprise:
					return "Enterprise Edition Production Server";
                case Edition.EnterpriseTestingStaging:
                    return "Enterprise Edition Testing/Staging Server";
                    
				case Edition.Standard:
					return "Standard Edition Production Server";
                case Edition.StandardDev:
					return "Standard Edition Developer";
                case Edition.StandardTestingStaging:
                    return "Standard Edition Testing/Staging Server";

                case Edition.ReportingServices:
					return "Reporting Services Edition";
				case Edition.ReportingServicesDev:
					return "Reporting Services Edition Developer";

                case Edition.Professional:
                    return "Professional Edition";

				case Edition.Limited:
					return "Limited Edition";
				case Edition.Free:
					return "Free";
				default:
					return "";
			}
		}
		public static string GetProductEditionAbbreviation(Edition edition)
		{
			switch (edition)
			{
				case Edition.DesktopRuntime:
				case Edition.DesktopDev:
					return "DE";
				case Edition.Enterprise:
				case Edition.EnterpriseDev:
                case Edition.EnterpriseTestingStaging:
					return "EE";
				case Edition.Standard:
                case Edition.StandardDev:
                case Edition.StandardTestingStaging:
					return "SE";
				case Edition.ReportingServices:
                case Edition.ReportingServicesDev:
					return "RS";
				case Edition.Professional:
					return "PE";
				case Edition.Limited:
					return "LE";
				case Edition.Free:
					return "Free";
				default:
					return "";
			}
		}
		public static string GetProductFamilyName(Product product)
		{
			switch (product)
			{
				case Product.OfficeWriterJava:
				case Product.OfficeWriterWindows:
				case Product.ReportingServicesWindows:
					return "OfficeWriter";
				case Product.ExcelWriterCom:
				case Product.ExcelWriterJava:
				case Product.ExcelWriterWindows:
					return "ExcelWriter";
				case Product.WordWriterWindows:
                case Product.WordWriterJava:
					return "WordWriter";
				case Product.FileUpWindows:
					return "FileTransfer";
				default:
					return "";
			}
		}
		/// <summary>
		/// Takes the text before the first "_". For example, "ExcelWriter_WIN" gives "ExcelWriter".
		/// For a product whose name is "", IndexOf returns -1 and Substring throws.
		/// </summary>
		public static string GetProductShortName(Product aProductId)
		{
			string fullName=GetProductName(aProductId);
			return fullName.Substring(0, fullName.IndexOf("_"));
		}
		public static string GetProductPlatformName(Product aProductId)
		{
			switch (aProductId)
			{
				case Product.ExcelWriterCom:
				case Product.ExcelWriterWindows:
				case Product.FileUpWindows:
				case Product.OfficeWriterWindows:
                case Product.ReportingServicesWindows:
					return "Windows";
                case Product.WordWriterWindows:
			        return "Windows";
				case Product.ExcelWriterJava:
				case Product.OfficeWriterJava:
                case Product.WordWriterJava:
					return "Java";
				default:
					return "";
			}
		}

		/// <summary>
		/// Releases the single-use flag for every key at once, whichever key set it.
		/// </summary>
		public static void Unlock()
		{
			lock (typeof(LicenseKey))
			{
                _inUse = false;
            }
		}


		/// <summary>
		/// Allows only one active user of an EnterpriseDev, StandardDev or Free key per process. A
		/// second Lock before Unlock throws. Other editions never touch the flag.
		/// </summary>
		public static void Lock(LicenseKey key)
		{
			if ((key.ProductEdition == LicenseKey.Edition.EnterpriseDev) || (key.ProductEdition == LicenseKey.Edition.StandardDev) || (key.ProductEdition == LicenseKey.Edition.Free))
			{
				lock (typeof(LicenseKey))
				{
					if (_inUse)
						throw LicenseKeyException.CreateSingleThreadException();
					_inUse = true;
				}
			}
        }

		public Platform GetProductPlatform()
		{
			return GetProductPlatform(ProductId);
		}

		public string GetProductFamilyName()
		{
			return GetProductFamilyName(ProductId);
		}
		public string GetProductPlatformName()
		{
			return GetProductPlatformName(ProductId);
		}
		public string GetProductName()
		{
			return GetProductName(ProductId);
		}
		public string GetProductShortName()
		{
			string fullName = LicenseKey.GetProductName(ProductId);
			return fullName.Substring(0, fullName.IndexOf("_"));
		}
		public string GetExpirationString()
		{
			// "MMMM d, yyyy" is the way we want this to be printed.
			return ExpireDate.ToString("MMMM d, yyyy");
		}

		private string [] GetDescriptionStrings()
		{
			string [] descriptors = new string[5];
      
			descriptors[0] = this.GetProductShortName();
			descriptors[1] = MajorVersion + "";
			descriptors[2] = this.GetProductPlatformName();
			descriptors[3] = GetProductEditionName(this.ProductEdition);
                        
			// Permanent keys leave the expiry slot empty, so the array always has 5 entries.
			if (this.KeyType == Evaluation.Permanent) // Eval == 0, Permanemt == 1
				descriptors[4] = "";
			else 
				descriptors[4] = GetExpirationString();
	

			return descriptors;
		}

		/// <summary>
		/// Builds fields separated by ";". The expiry field is appended only for Eval keys, so the
		/// field count is 4 or 5.
		/// </summary>
		private string CreateInternalSingleLineDescription()
		{
			String tmpString = "";

			tmpString += this.GetProductShortName()+";";
			tmpString += MajorVersion + ";";
			tmpString += this.GetProductPlatformName()+";";
			tmpString += GetProductEditionName(ProductEdition);
			if (this.KeyType == Evaluation.Eval)
				tmpString += ";" + GetExpirationString();
    
			return tmpString;
        
		}



    }
}
