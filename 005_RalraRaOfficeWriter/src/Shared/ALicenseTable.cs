/*
 * Reports whether a licensed product and version provides a desired product and version by
 * scanning the descriptions from findProducts for one matching both the product ID and the
 * version.
 */
namespace RalraRa.OfficeWriter.Shared {

	abstract class ALicenseTable : ILicenseTable
	{
		public override bool ProvidesThisProduct(LicenseKey.Product aProduct, int aVersion, LicenseKey.Product aDesiredProduct, int aDesiredVersion)
		{
			ProductDescription[] prodDesList = findProducts(aProduct, aVersion);
			for (int index=0; index <prodDesList.Length; index++)
			{
				if (prodDesList[index].ProductID == aDesiredProduct && 
					prodDesList[index].Version == aDesiredVersion)
				{
					return true;
				}
			}

			return false;
		}

		protected ALicenseTable() { }
	}
}
