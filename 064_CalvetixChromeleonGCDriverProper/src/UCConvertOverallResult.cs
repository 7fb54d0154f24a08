/*
 * Holds the outcome of converting UC values to property values: the converted values, an error
 * message, and the UC IDs that were not found or failed. Success depends only on the message, so
 * IsSuccessed is true when it is null or empty, even when the ID lists are not.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
	public class UCConvertOverallResult
	{
		private List<IPropertyValueInternal> _valueList = new List<IPropertyValueInternal>();
		private List<UCValueId> _notFoundIDs = new List<UCValueId>();
		private List<UCValueId> _failedIDs = new List<UCValueId>();
		private string _logMessage = string.Empty;

		public UCConvertOverallResult(List<IPropertyValueInternal> valueList, string errorLogMessage, List<UCValueId> notFoundIDs, List<UCValueId> failedIDs)
		{
			_logMessage = errorLogMessage;
			_valueList.AddRange(valueList);
			_notFoundIDs.AddRange(notFoundIDs);
			_failedIDs.AddRange(failedIDs);
		}

		/// <summary>
		/// Each getter returns a new list, so changes a caller makes never reach the stored lists.
		/// </summary>
		public List<IPropertyValueInternal> GetResult()
		{
			var copy = new List<IPropertyValueInternal>();
			copy.AddRange(_valueList);
			return copy;
		}

		public bool IsSuccessed()
		{
			return string.IsNullOrEmpty(_logMessage);
		}

		public string GetErrorMessage()
		{
			return _logMessage;
		}

		public List<UCValueId> GetNotFoundIDs()
		{
			List<UCValueId> notFound = new List<UCValueId>();
			_notFoundIDs.ForEach(one => notFound.Add(one));
			return notFound;
		}

		public List<UCValueId> GetFailedIDs()
		{
			List<UCValueId> failed = new List<UCValueId>();
			_failedIDs.ForEach(one => failed.Add(one));
			return failed;
		}
	}
}
