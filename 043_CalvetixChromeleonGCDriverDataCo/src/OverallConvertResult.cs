/*
 * Gathers the outcome of a whole conversion pass as three lists: IDs not found, IDs that failed,
 * and converted values. The constructor copies each input list, and each getter returns a fresh
 * copy. Neither the caller's lists nor the returned ones share storage with the stored lists.
 * Passing null for any argument throws NullReferenceException when ForEach is called on it.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    /// <summary>
    ///  Data structure that express a result of "all period value-conversion"
    /// </summary>
    public class OverallConvertResult
    {
        private List<string> _notFoundIDs = new List<string>();
        private List<string> _failedIDs = new List<string>();
        private List<IPropertyValueInternal> _convertedValues = new List<IPropertyValueInternal>();

        public OverallConvertResult(List<string> notFoundIDs, List<string> failedIDs, List<IPropertyValueInternal> convertedValues)
        {
            // Copying means later changes to the caller's lists do not alter this result.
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
    }
}
