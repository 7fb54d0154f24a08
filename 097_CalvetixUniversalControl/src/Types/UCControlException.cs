using System;


namespace Calvetix.UniversalControl.Types
{
    /// <summary>
    /// Exception thrown by a driver, carrying the action the instrument control is to take
    /// </summary>
    public class UCControlException : ApplicationException
    {
        /// <summary>
        /// Actions the instrument control can take on the exception
        /// </summary>
        public enum UCActions
        {
            /// <summary>
            /// The codes are consecutive negative values, one apart, and each one doubles as the
            /// exception's HResult.
            /// </summary>
            LogAndAbortSequence = -1979707391,
            LogAndAbortCurrentRunOnly = -1979707390,
            LogAndAbortSequenceAfterRunCompletes = -1979707389,
            LogWarningMessage = -1979707388,
            LogInformationMessage = -1979707387,
            LogDataAuditTrailEntry = -1979707386,
            LogAndUserStoppedCurrentRun = -1979707385
        }

        private UCActions _actionCode;

        public UCControlException(UCActions lActionCode, string strErrorMessage)
            : base(strErrorMessage)
        {
            _actionCode = lActionCode;
            // The action code also becomes HResult, so code that sees only the HRESULT, as across
            // COM, can still tell the action.
            HResult = (int)lActionCode;
        }

        /// <summary>
        /// ex must not be null, because its message is read to build this one. For example,
        /// "Download failed" and "Timeout" give "Download failed\nTimeout".
        /// </summary>
        public UCControlException(UCActions lActionCode, string strErrorMessage, Exception ex)
            : base(strErrorMessage + "\n" + ex.Message, ex)
        {
            _actionCode = lActionCode;
            HResult = (int)lActionCode;
        }

        public UCControlException(UCActions lActionCode, Exception ex)
            : base(ex.Message, ex)
        {
            _actionCode = lActionCode;
            HResult = (int)lActionCode;
        }

        /// <summary>
        /// Gets the action the instrument control is to take
        /// </summary>
        public UCActions ActionCode
        {
            get { return _actionCode; }
        }
    }
}
