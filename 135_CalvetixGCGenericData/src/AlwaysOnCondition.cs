/*
 * A condition that names no related data IDs and reports enabled for any candidate values, so it
 * never disables a dependent item by itself.
 */
using System.Collections.Generic;

using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
	public class AlwaysOnCondition : IOnOffCondition
	{
		public List<string> GetRelatedDataIDs()
		{
			return new List<string>();
		}


		public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
		{
			return true;
		}
	}
}
