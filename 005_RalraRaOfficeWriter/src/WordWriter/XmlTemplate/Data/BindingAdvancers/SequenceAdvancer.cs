/*
 * Yields one true row when its condition holds, otherwise no rows.
 */
using System.Collections;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers
{
	partial class SequenceAdvancer : IBindingAdvancer, IConditionalAdvancer
	{
		public IEnumerable<bool> EnumerateRows()
		{
			if ( IsConditionMet() )
				yield return true;
		}
	}
}
