/*
 * Abstract base holding a device status snapshot: connection, ready, run and error states plus
 * five flags, all settable. The protected copy constructor lets a subclass build a separate copy
 * from another status object.
 */
using System.Diagnostics.CodeAnalysis;

namespace Calvetix.LCDriver.DataHelper
{
    #region UCStatusDataBase
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed.")]
    public abstract class UCStatusDataBase
    {
        public Calvetix.UniversalControl.Types.EDeviceConnectionStates ConnectionState { get; set; }
        public Calvetix.UniversalControl.Types.EDeviceReadyStates ReadyState { get; set; }
        public Calvetix.UniversalControl.Types.EDeviceRunStates RunState { get; set; }
        public Calvetix.UniversalControl.Types.EDeviceErrorStates ErrorState { get; set; }

        public bool SystemIsReadyForRun { get; set; }
        public bool IsBusy { get; set; }
        public bool IsReady { get; set; }
        public bool IsError { get; set; }
        public bool KeyLock { get; set; }

        public UCStatusDataBase()
        {
        }

        /// <summary>
        /// Copies the nine properties one by one, and the argument must be non-null. A property
        /// added to this class is not copied unless it is added here too.
        /// </summary>
        protected UCStatusDataBase(UCStatusDataBase o)
        {
            ConnectionState = o.ConnectionState;
            ReadyState = o.ReadyState;
            RunState = o.RunState;
            ErrorState = o.ErrorState;
            SystemIsReadyForRun = o.SystemIsReadyForRun;
            IsBusy = o.IsBusy;
            IsReady = o.IsReady;
            IsError = o.IsError;
            KeyLock = o.KeyLock;
        }
    }
    #endregion UCStatusDataBase
}
