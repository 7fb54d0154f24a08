/*
 * Exception for fatal driver errors; every constructor sets the same HResult, so the failure
 * carries one fixed code whichever overload is used.
 */
using System;


namespace Calvetix.UniversalControl.Types
{
    /// <summary>
    /// Exception thrown by a driver on a fatal error
    /// </summary>
    public class UCFatalException : ApplicationException
    {
        private const int FatalHResult = -1979703295;

        public UCFatalException(string strErrorMessage)
            : base(strErrorMessage)
        {
            HResult = FatalHResult;
        }

        /// <summary>
        /// Appends the inner message after a newline, so "Load failed" with inner "Timeout" becomes
        /// "Load failed", a line break, then "Timeout".
        /// </summary>
        public UCFatalException(string strErrorMessage, Exception ex)
            : base(strErrorMessage + "\n" + ex.Message, ex)
        {
            HResult = FatalHResult;
        }

        public UCFatalException(Exception ex)
            : base(ex.Message, ex)
        {
            HResult = FatalHResult;
        }
    }
}
