/*
 * Event arguments that carry a StatusLogDataHolder. The constructor stores the reference passed
 * in, and handlers read it back through the getter-only Data property, which cannot be reassigned
 * after construction.
 */
using System;


namespace Calvetix.TalleDex.DALTENIX
{
    public class StatusLogAcquiredEventArg : EventArgs
    {
        #region Public Properties
        // Acquired data container
        public StatusLogDataHolder Data
        {
            get
            {
                return _data;
            }
        }
        #endregion

        #region Constructor
        public StatusLogAcquiredEventArg (StatusLogDataHolder dataHolder)
        {
            _data = dataHolder;
        }
        #endregion

        #region private data
        //Acquired data container
        private StatusLogDataHolder _data;    // object referenced
        #endregion
    }
}
