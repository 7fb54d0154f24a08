/*
 * Collects the outcome of converting DDK property values to UC values. It keeps the IDs that were
 * not found, the IDs that failed, the converted UC values and the property values that were
 * neither used nor filled. The constructor copies each input list, and the getters return new
 * lists, so callers never share the stored lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
	public class DDKtoUCOverallResult
	{
		private List<PropertyValueId> _notFoundIDs = new List<PropertyValueId>();
		private List<PropertyValueId> _failedIDs = new List<PropertyValueId>();
		private List<IPropertyValueInternal> _notUsedNotFilled = new List<IPropertyValueInternal>();
		private List<IUCValueInternal> _convertedValues = new List<IUCValueInternal>();

		public DDKtoUCOverallResult(List<PropertyValueId> notFoundIDs, List<PropertyValueId> failedIDs, List<IUCValueInternal> convertedValues, List<IPropertyValueInternal> notUsedNotFilledIDs)
		{
			_notFoundIDs.AddRange(notFoundIDs);
			_failedIDs.AddRange(failedIDs);
			_convertedValues.AddRange(convertedValues);
			_notUsedNotFilled.AddRange(notUsedNotFilledIDs);
		}
		
		/// <summary>
		/// Lists only the not-found and failed IDs, each followed by a space. For example, one
		/// missing ID gives "Not found IDs: &lt;uid&gt; ". The result is an empty string when both
		/// lists are empty, and converted or unused values never appear in it.
		/// </summary>
		public string CreateLogMessage()
		{
			StringBuilder messageBuilder = new StringBuilder();
			if (0 < _notFoundIDs.Count())
			{
				messageBuilder.Append("Not found IDs: ");
				_notFoundIDs.ForEach(one => messageBuilder.Append( one.GetUIDString() + " "));
			}
			if (0 < _failedIDs.Count())
			{
				messageBuilder.Append("Failed IDs: ");
				_failedIDs.ForEach(one => messageBuilder.Append(one.GetUIDString() + " "));
			}
			return messageBuilder.ToString();
		}

		public List<IUCValueInternal> GetConverted()
		{
			var copy = new List<IUCValueInternal>();
			copy.AddRange(_convertedValues);
			return copy;
		}

		public List<IPropertyValueInternal> GetNotUsedNotFilled()
		{
			var copy = new List<IPropertyValueInternal>();
			copy.AddRange(_notUsedNotFilled);
			return copy;
		}
		
	}
}
