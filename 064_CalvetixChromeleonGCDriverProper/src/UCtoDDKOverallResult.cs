/*
 * Holds the outcome of converting UC values to DDK property values: the UC IDs not found, the UC
 * IDs that failed, and the converted values. The constructor copies each list and every getter
 * returns a new list, so no caller changes reach the stored lists; the elements themselves are
 * shared.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
	public class UCtoDDKOverallResult
	{
		private List<UCValueId> _notFoundIDs = new List<UCValueId>();
		private List<UCValueId> _failedIDs = new List<UCValueId>();
		private List<IPropertyValueInternal> _convertedValues = new List<IPropertyValueInternal>();
		
		public UCtoDDKOverallResult(List<UCValueId> notFoundIDs, List<UCValueId> failedIDs, List<IPropertyValueInternal> convertedValues)
		{
			_notFoundIDs.AddRange(notFoundIDs);
			_failedIDs.AddRange(failedIDs);
			_convertedValues.AddRange(convertedValues);
		}

		public List<UCValueId> GetFailList()
		{
			var copy = new List<UCValueId>();
			copy.AddRange(_failedIDs);
			return copy;
		}

		public List<UCValueId> GetNotFound()
		{
			var copy = new List<UCValueId>();
			copy.AddRange(_notFoundIDs);
			return copy;
		}

		public List<IPropertyValueInternal> GetConverted()
		{
			var copy = new List<IPropertyValueInternal>();
			copy.AddRange(_convertedValues);
			return copy;
		}
	}
}
