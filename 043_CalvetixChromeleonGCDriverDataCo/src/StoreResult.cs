/*
 * Holds the outcome of a method store or conversion: an overall success flag plus the IDs that
 * were not found and those that failed.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public class StoreResult
    {
        private bool _isOK;
        private List<string> _notFoundIDCollection = new List<string>();
        private List<string> _failedIDCollection = new List<string>();

        /// <summary>
        /// Both lists are copied into this object's own lists, so later changes by the caller do
        /// not affect the result; passing a null list throws when ForEach is called on it.
        /// </summary>
        public StoreResult(bool isOK,List<string> notFoundIDs,List<string> failedIDs)
        {
            _isOK = isOK;
            notFoundIDs.ForEach(one => _notFoundIDCollection.Add(one));
            failedIDs.ForEach(one => _failedIDCollection.Add(one));
        }

        public bool IsSuccessed()
        {
            return _isOK;
        }

        /// <summary>
        /// Each getter returns a fresh copy, so callers can modify it without changing this result.
        /// </summary>
        public List<string> GetNotFoundIDs()
        {
            var notFound = new List<string>();
            _notFoundIDCollection.ForEach(one => notFound.Add(one));

            return notFound;
        }

        public List<string> GetFailedIDs()
        {
            var failed = new List<string>();
            _failedIDCollection.ForEach(one => failed.Add(one));

            return failed;
        }
    }

}
