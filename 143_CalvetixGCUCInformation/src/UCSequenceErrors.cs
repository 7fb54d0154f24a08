/*
 * Collects sequence errors in insertion order. Add appends without checking for null or
 * duplicates, and Clear empties the list. Errors returns a new array copy on each read, so callers
 * cannot alter the collection through it.
 */
using System.Collections.Generic;
using Calvetix.UniversalControl.SequenceInterfaces;


namespace Calvetix.GCUCInformation
{
    public class UCSequenceErrors : IUCSequenceErrors
    {
        private List<IUCSequenceError> _errorCollection = new List<IUCSequenceError>();

        public UCSequenceErrors()
        {
        }

        public void Add(IUCSequenceError error)
        {
            _errorCollection.Add(error);
        }

        public void Clear()
        {
            _errorCollection.Clear();
        }

        #region IUCSequenceErrors Members

        public IUCSequenceError[] Errors
        {
            get { return _errorCollection.ToArray(); }
        }

        #endregion
    }
}
