/*
 * Holds the outcome of a conversion run: ids that were not found, ids that failed, and the
 * converted values. The constructor copies each list it receives, and each getter returns a new
 * copy, so changes to those lists on either side never reach the stored ones.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    public class OverallConvertResult
    {
        public OverallConvertResult(List<string> notFoundIDs, List<string> failedIDs, List<IPropertyValueInternal> convertedValues)
        {
            // Order is preserved. Passing a null list throws. Only the lists are copied, so the
            // value objects themselves are shared with the caller.
            notFoundIDs.ForEach(one => _notFoundIDs.Add(one));
            failedIDs.ForEach(one => _failedIDs.Add(one));
            convertedValues.ForEach(one => _convertedValues.Add(one));
        }

        public List<string> GetFailList()
        {
            List<string> failedIDs = new List<string>();
            _failedIDs.ForEach(one => failedIDs.Add(one));
            return failedIDs;
        }
        public List<string> GetNotFound()
        {
            List<string> notFoundIDs = new List<string>();
            _notFoundIDs.ForEach(one => notFoundIDs.Add(one));
            return notFoundIDs;
        }
        public List<IPropertyValueInternal> GetConverted()
        {
            List<IPropertyValueInternal> convertedValues = new List<IPropertyValueInternal>();
            _convertedValues.ForEach(one => convertedValues.Add(one));
            return convertedValues;
        }

        /// <summary>
        /// Starts empty so the constructor can append into it.
        /// </summary>
        private List<string> _notFoundIDs = new List<string>();
        private List<string> _failedIDs = new List<string>();
        private List<IPropertyValueInternal> _convertedValues = new List<IPropertyValueInternal>();

    }
}
