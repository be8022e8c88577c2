/*
 * Finds a product license key and wraps a PowerPoint OOXML package with its slides. A resolver
 * asks a registry reader and then a configuration reader for the key, and it returns the first
 * non-empty answer. The registry reader first tries a key under the classes root. It then tries
 * one path under the local machine and current user hives, in the 64-bit view and then the 32-bit
 * view, through native open, query and close calls. The presentation wrapper parses its stream
 * once in the constructor and builds its presentation, slide and part views lazily on first
 * access. It also keeps a revision counter that only moves upward.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;
using System.Web;
using Microsoft.Win32;

namespace RalraRa.OfficeWriter.Shared
{
	internal partial class ProductKeyResolver : ShapeTree
		, IProductKeySource
	{
		/// <summary>
		/// The name and version build the registry paths, and the source picks the configuration
		/// setting name.
		/// </summary>
		public ProductKeyResolver(string name, int version, ProductInfo.ProductId source)
		{
			productName = name;
			majorVersion = version;
			keySource = source;
		}

		public override string ProductKey
		{
			get
			{
				// The registry is checked first, so a key found there wins over any configuration
				// setting. A null or empty answer from either reader counts as absent.
				string text = new RegistryKeyProvider(this.productName, this.majorVersion).ReadRegistryKey();
				if (!string.IsNullOrEmpty(text))
				{
					return text;
				}
				string text2 = new ConfigurationKeyProvider(this.keySource).ReadConfigKey();
				if (!string.IsNullOrEmpty(text2))
				{
					return text2;
				}
				throw LicenseKeyException.Create("Product key not installed");
			}
		}
	}

	internal partial class ConfigurationKeyProvider : ShapeTree
		, IProductKeySource
	{
		public ConfigurationKeyProvider(ProductInfo.ProductId identity)
		{
			productIdentity = identity;
		}

		public override string ProductKey
		{
			get
			{
				// The not-installed exception thrown inside this try is caught by the handler
				// below as well. In that case the caller sees "Error retrieving product key:
				// Product key not installed".
				try
				{
					string text = this.ReadConfigKey();
					if (text != null)
					{
						return text;
					}
					throw LicenseKeyException.Create("Product key not installed");
				}
				catch (Exception thrown)
				{
					throw LicenseKeyException.Create("Error retrieving product key: " + thrown.Message);
				}
			}
		}

		public string ReadConfigKey()
		{
			// An unknown identity yields no setting name and is rejected before the lookup. A
			// setting name that is missing from appSettings returns null.
			string value = ProductInfo.GetConfigKeyName(this.productIdentity);
			if (value == null)
			{
				throw new Exception("Error reading license key from configuration file. Unknown Product");
			}
			return ConfigurationManager.AppSettings[value];
		}
	}

	internal partial class RegistryKeyProvider : ShapeTree
		, IProductKeySource
	{
		public RegistryKeyProvider(string name, int version)
		{
			// For name "X" and version 4, this gives "Licenses\RalraRa\X v4.x".
			this.LicensePath = string.Format(RegistryKeyProvider.LicensePathFormat, name, version);
			this.ClassesLicensePath = string.Format(RegistryKeyProvider.ClassesLicensePathFormat, name, version);
		}

		public override string ProductKey
		{
			get
			{
				try
				{
					string text = this.ReadRegistryKey();
					if (text != null)
					{
						return text;
					}
					throw LicenseKeyException.Create("Product key not installed");
				}
				catch (Exception thrown)
				{
					throw LicenseKeyException.Create("Error retrieving product key: " + thrown.Message);
				}
			}
		}

		public string ReadRegistryKey()
		{
			// The key is opened read-only and closed right after PAK is read. A missing key or a
			// missing value falls through to the native lookups.
			RegistryKey registryKey = Registry.ClassesRoot.OpenSubKey(this.LicensePath, false);
			if (registryKey != null)
			{
				object value = registryKey.GetValue("PAK");
				registryKey.Close();
				if (value != null)
				{
					return value.ToString();
				}
			}
			// The search order is local machine 64-bit, local machine 32-bit, current user 64-bit,
			// then current user 32-bit. The first non-empty string ends the search.
			string text = ReadRegistryValue(RegistryKeyProvider.RootKeys.LocalMachine, this.ClassesLicensePath, "PAK", true);
			if (string.IsNullOrEmpty(text))
			{
				text = ReadRegistryValue(RegistryKeyProvider.RootKeys.LocalMachine, this.ClassesLicensePath, "PAK", false);
			}
			if (string.IsNullOrEmpty(text))
			{
				text = ReadRegistryValue(RegistryKeyProvider.RootKeys.CurrentUser, this.ClassesLicensePath, "PAK", true);
			}
			if (string.IsNullOrEmpty(text))
			{
				text = ReadRegistryValue(RegistryKeyProvider.RootKeys.CurrentUser, this.ClassesLicensePath, "PAK", false);
			}
			return text;
		}

		public static string ReadRegistryValue(UIntPtr root, string subKey, string valueName, bool use64BitView)
		{
			// True picks the 64-bit view flag, and false picks the 32-bit one. The view is ORed
			// with read access when the key is opened.
			RegistryKeyProvider.RegistryAccess samDesired = ((!use64BitView) ? RegistryKeyProvider.RegistryAccess.Wow64Key32 : RegistryKeyProvider.RegistryAccess.Wow64Key64);
			return QueryValue(root, subKey, samDesired, valueName);
		}

		private static string QueryValue(UIntPtr root, string subKey, RegistryKeyProvider.RegistryAccess view, string valueName)
		{
			// Zero marks a key that was never opened, so the finally block closes only a real
			// handle.
			int handle = 0;
			string result;
			try
			{
				uint type = 0u;
				uint size = 1024u;
				StringBuilder stringBuilder = new StringBuilder(1024);
				handle = OpenKey(root, subKey, RegistryKeyProvider.RegistryAccess.Read, view);
				RegistryKeyProvider.RegQueryValueEx(handle, valueName, 0, ref type, stringBuilder, ref size);
				// The caller treats an empty string here as a missing value and moves on to the
				// next hive or view.
				result = stringBuilder.ToString();
			}
			finally
			{
				if (handle != 0)
				{
					RegistryKeyProvider.RegCloseKey(handle);
				}
			}
			return result;
		}

		private static int OpenKey(UIntPtr root, string subKey, RegistryKeyProvider.RegistryAccess access, RegistryKeyProvider.RegistryAccess view)
		{
			int result;
			// Any nonzero status from the open is reported as handle 0 instead of an exception.
			uint num = RegistryKeyProvider.RegOpenKeyEx(root, subKey, 0u, (int)access | (int)view, out result);
			if (num != 0u)
			{
				return 0;
			}
			return result;
		}

		static RegistryKeyProvider()
		{
			// The {0} slot takes the product name and {1} takes the major version. The second path
			// is the same key under Software\Classes, read from an explicit hive.
			RegistryKeyProvider.LicensePathFormat = "Licenses\\RalraRa\\{0} v{1}.x";
			RegistryKeyProvider.ClassesLicensePathFormat = "Software\\Classes\\Licenses\\RalraRa\\{0} v{1}.x";
		}

		public static partial class RootKeys
		{
			static RootKeys()
			{
				RegistryKeyProvider.RootKeys.LocalMachine = new UIntPtr(2147483650u);
				RegistryKeyProvider.RootKeys.CurrentUser = new UIntPtr(2147483649u);
			}
		}
	}
}

namespace RalraRa.OfficeWriter.PowerPointWriter.XmlModel
{
	internal sealed partial class XmlPresentation : Model.IPackage, IEnumerable<Slide>, System.Collections.IEnumerable, RalraRa.OfficeWriter.PowerPointWriter.Shared.IResponseDocument
	{
		internal XmlPresentation(Stream stream)
		{
			try
			{
				// Any parse failure is replaced by InvalidDataException, so the underlying message
				// does not reach callers.
				this.document = new PresentationBody(stream, this);
			}
			catch
			{
				throw new InvalidDataException("The input does not appear to be a valid PowerPoint OOXML presentation file");
			}
		}

		public PresentationBody Document
		{
			get
			{
				return document;
			}
		}

		public IEnumerator<Slide> GetEnumerator()
		{
			return this.Document.GetEnumerator();
		}

		IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		public Presentation Presentation
		{
			get
			{
				// Created on first access and cached, so later calls return the same instance.
				return this.presentation ?? (this.presentation = new Presentation(this));
			}
		}

		public Model.SlideCollectionBase Slides
		{
			get
			{
				// Slides needs a parsed document; the collection is then built once and cached.
				if (this.document == null)
				{
					throw new SystemException("Presentation not loaded");
				}
				return this.presentationModel ?? (this.presentationModel = new SlideCollection2(this));
			}
		}

		public Model.PackageParts Parts
		{
			get
			{
				return this.packageInfo ?? (this.packageInfo = new PackageInfo(this.document));
			}
		}

		public void Save(Stream stream)
		{
			this.document.Save(stream);
		}

		void Model.IPackage.Save(Stream stream)
		{
			this.Save(stream);
		}

		/// Writes the modified file to the given Stream
		/// <param name="stream">
		///             The destination stream for the file
		///             </param>
		public void Load(Stream stream)
		{
			this.Save(stream);
		}

		/// <summary>
		/// Writes the modified file to the HttpResponse passed
		/// </summary>
		public void SendToResponse(HttpResponse response, string fileName, bool openInBrowser)
		{
			// The content type comes from the parsed package rather than from the file name.
			this.SendToResponseAs(response, fileName, openInBrowser, this.document.GetPackage().GetContentType());
		}

		public void SendToResponseAs(HttpResponse response, string fileName, bool openInBrowser, string contentType)
		{
			RalraRa.OfficeWriter.PowerPointWriter.Shared.ResponseWriter.Send(this, response, openInBrowser, fileName, contentType);
		}

		internal uint NextRevision()
		{
			// Pre-increment returns the new value: from 5 the call sets and returns 6.
			return this.revision += 1u;
		}

		internal void SetRevision(uint value)
		{
			// The revision can only rise. With revision at 5, a value of 3 is ignored and 7 is
			// stored, so the next NextRevision returns 8.
			if (value <= this.revision)
			{
				return;
			}
			this.revision = value;
		}
	}

	internal partial class SlideCollection : Model.SlideContainer, IEnumerable<Model.SlideItem>, System.Collections.IEnumerable
	{
		public SlideCollection(Model.SlideCollectionBase owner, IEnumerable<Parser.presentationml.Schema2006.main.PictureShape> shapes)
		{
			slides = new List<Model.SlideItem>();
			this.presentation = owner;
			// Each shape becomes one SlidePart in enumeration order, with this collection as its
			// parent.
			foreach (Parser.presentationml.Schema2006.main.PictureShape shape in shapes)
			{
				slides.Add(new SlidePart(this, shape));
			}
		}

		public IEnumerator<Model.SlideItem> GetEnumerator()
		{
			return slides.GetEnumerator();
		}

		IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		public Picture GetPicture(int index)
		{
			// A new Picture wraps the slide on each call. An index outside 0..Count-1 throws from
			// the list indexer.
			return new Picture(slides[index]);
		}

		public Model.SlideCollectionBase Parent
		{
			get
			{
				return presentation;
			}
		}

		public int Count
		{
			get
			{
				return slides.Count;
			}
		}
	}
}
