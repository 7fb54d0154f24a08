using System;


namespace Calvetix.UniversalControl.Types
{
    /// <summary>
    /// Exception thrown by a driver for a call it does not implement
    /// </summary>
    public class UCNotImplementedException : ApplicationException
    {
        /// <summary>
        /// The message is empty, so identify this exception by its type or HResult, not by its
        /// text.
        /// </summary>
        public UCNotImplementedException()
            : base("")
        {
            HResult = -2147483647;
        }
    }
}
