/*
 * Turns a named action request into a result string for the device behind ControlIF. ExecuteAction
 * matches the command text against the EnumActionCommand names, runs the matching private handler,
 * and passes that handler's ResultData, together with the command, to ResponseStringCreator. Each
 * handler starts its IUCResourceResult as OK, replaces it with the first check that fails, and
 * wraps the outcome with CreateResultData. All handlers read the ControlIF given to the
 * constructor, so it must be set before any command runs. A command with no matching name gets an
 * UnknownID result rather than an exception.
 */
using Calvetix.LCDriver.Logger;
using Calvetix.LCDriver.CBM20A.LCBase;
using Calvetix.LCDriver.LCBase;

using UCResourceResult = Calvetix.LCDriver.DataHelper.UCResourceResult;

namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// 扩展命令操作类
    /// </summary>
    internal class ActionRequestHandler
    {
        /// <summary>
        /// Set once by the constructor and never replaced; each handler reads CbmConnection through
        /// it on every call, so connection state is checked fresh for each command and never cached
        /// here.
        /// </summary>
        private ControlIF _control = null;

        /// <summary>
        /// A null controlIF is stored as it is; a later known command would then throw when it
        /// reads CbmConnection.
        /// </summary>
        public ActionRequestHandler(ControlIF controlIF)
        {
            _control = controlIF;
        }

        public string ExecuteAction(string command)
        {
            // Matching is an exact, case-sensitive comparison with the enum member name, so "zero"
            // or " Zero" falls through to the unknown result. A null command also falls through,
            // because == against null is false.
            if (command == EnumActionCommand.Zero.ToString())
            {
                return ResponseStringCreator.CreateResultString(command, this.Zero());
            }
            else if (command == EnumActionCommand.Balance.ToString())
            {
                return ResponseStringCreator.CreateResultString(command, this.Balance());
            }
            else if (command == EnumActionCommand.RIDPurge.ToString())
            {
                return ResponseStringCreator.CreateResultString(command, this.RIDPurge());
            }
            else if (command == EnumActionCommand.RIDAutoPurge.ToString())
            {
                return ResponseStringCreator.CreateResultString(command, this.RIDAutoPurge());
            }

            // Reached for any unmatched text, including empty or null; the command is still passed
            // along with the UnknownID result.
            LCDriver.CommonData.ResultData unknownError = ResponseStringCreator.CreateResultData(UCResourceResult.UnknownID);
            return ResponseStringCreator.CreateResultString(command, unknownError);
        }

        /// <summary>
        /// The checks run in a fixed order: a missing connection reports Unavailable, and
        /// a key lock reports AccessDenied without sending anything to the detector.
        /// </summary>
        private LCDriver.CommonData.ResultData Zero()
        {
            UniversalControl.ResourceInterfaces.IUCResourceResult result = UCResourceResult.OK;
            if (_control.CbmConnection == null)
            {
                string message =
                    string.Format(LCDriver.CommonData.Resources.MessageString.DirectCommand_Failed_NotConnected,
                                 EnumActionCommand.Zero.ToString());
                result = UCResourceResult.Create(UniversalControl.ResourceInterfaces.EResourceResult.Unavailable,
                                                message);
            }
            else if (_control.CbmConnection.KeyLock)
            {
                string message =
                    string.Format(LCDriver.CommonData.Resources.MessageString.DirectCommand_Failed_FailedToExecute,
                                 EnumActionCommand.Zero.ToString());
                result = UCResourceResult.Create(UniversalControl.ResourceInterfaces.EResourceResult.AccessDenied,
                                                message);
            }
            else if (_control.DetZero() == false)
            {
                string message =
                    string.Format(LCDriver.CommonData.Resources.MessageString.DirectCommand_Failed_FailedToExecute,
                                 EnumActionCommand.Zero.ToString());
                result = UCResourceResult.Create(UniversalControl.ResourceInterfaces.EResourceResult.AccessDenied,
                                                message);
            }

            // When every check passes, result still holds the OK value assigned at the start.
            return ResponseStringCreator.CreateResultData(result);
        }

        /// <summary>
        /// Uses the same order as Zero: no connection gives Unavailable, a key lock gives
        /// AccessDenied without calling _control.Balance, and a false return from Balance also
        /// gives AccessDenied.
        /// </summary>
        private LCDriver.CommonData.ResultData Balance()
        {
            UniversalControl.ResourceInterfaces.IUCResourceResult result = UCResourceResult.OK;
            if (_control.CbmConnection == null)
            {
                string message =
                    string.Format(LCDriver.CommonData.Resources.MessageString.DirectCommand_Failed_NotConnected,
                                 EnumActionCommand.Balance.ToString());
                result = UCResourceResult.Create(UniversalControl.ResourceInterfaces.EResourceResult.Unavailable,
                                                message);
            }
            else if (_control.CbmConnection.KeyLock)
            {
                string message =
                    string.Format(LCDriver.CommonData.Resources.MessageString.DirectCommand_Failed_FailedToExecute,
                                 EnumActionCommand.Balance.ToString());
                result = UCResourceResult.Create(UniversalControl.ResourceInterfaces.EResourceResult.AccessDenied,
                                                message);
            }
            else if (_control.Balance() == false)
            {
                string message =
                    string.Format(LCDriver.CommonData.Resources.MessageString.DirectCommand_Failed_FailedToExecute,
                                 EnumActionCommand.Balance.ToString());
                result = UCResourceResult.Create(UniversalControl.ResourceInterfaces.EResourceResult.AccessDenied,
                                                message);
            }

            return ResponseStringCreator.CreateResultData(result);
        }

        /// <summary>
        /// Uses the same order as Zero and Balance and ends in _control.RIDPurge. Only a false
        /// return from that call becomes a failure result; an exception is not caught here.
        /// </summary>
        private LCDriver.CommonData.ResultData RIDPurge()
        {
            UniversalControl.ResourceInterfaces.IUCResourceResult result = UCResourceResult.OK;
            if (_control.CbmConnection == null)
            {
                string message =
                    string.Format(LCDriver.CommonData.Resources.MessageString.DirectCommand_Failed_NotConnected,
                                 EnumActionCommand.RIDPurge.ToString());
                result = UCResourceResult.Create(UniversalControl.ResourceInterfaces.EResourceResult.Unavailable,
                                                message);
            }
            else if (_control.CbmConnection.KeyLock)
            {
                string message =
                    string.Format(LCDriver.CommonData.Resources.MessageString.DirectCommand_Failed_FailedToExecute,
                                 EnumActionCommand.RIDPurge.ToString());
                result = UCResourceResult.Create(UniversalControl.ResourceInterfaces.EResourceResult.AccessDenied,
                                                message);
            }
            else if (_control.RIDPurge() == false)
            {
                string message =
                    string.Format(LCDriver.CommonData.Resources.MessageString.DirectCommand_Failed_FailedToExecute,
                                 EnumActionCommand.RIDPurge.ToString());
                result = UCResourceResult.Create(UniversalControl.ResourceInterfaces.EResourceResult.AccessDenied,
                                                message);
            }

            return ResponseStringCreator.CreateResultData(result);
        }

        /// <summary>
        /// Unlike the other three handlers, this one also refuses to act while the connection
        /// reports IsBusy.
        /// </summary>
        private LCDriver.CommonData.ResultData RIDAutoPurge()
        {
            UniversalControl.ResourceInterfaces.IUCResourceResult result = UCResourceResult.OK;
            if (_control.CbmConnection == null)
            {
                string message =
                    string.Format(LCDriver.CommonData.Resources.MessageString.DirectCommand_Failed_NotConnected,
                                 EnumActionCommand.RIDAutoPurge.ToString());
                result = UCResourceResult.Create(UniversalControl.ResourceInterfaces.EResourceResult.Unavailable,
                                                message);
            }
            else if (_control.CbmConnection.KeyLock || _control.CbmConnection.IsBusy)
            {
                // A busy connection is reported exactly like a key lock, and RIDAutoPurge is not
                // sent. For example, KeyLock false with IsBusy true gives AccessDenied with the
                // FailedToExecute text.
                string message =
                    string.Format(LCDriver.CommonData.Resources.MessageString.DirectCommand_Failed_FailedToExecute,
                                 EnumActionCommand.RIDAutoPurge.ToString());
                result = UCResourceResult.Create(UniversalControl.ResourceInterfaces.EResourceResult.AccessDenied,
                                                message);
            }
            else if (_control.RIDAutoPurge() == false)
            {
                string message =
                   string.Format(LCDriver.CommonData.Resources.MessageString.DirectCommand_Failed_FailedToExecute,
                                EnumActionCommand.RIDAutoPurge.ToString());
                result = UCResourceResult.Create(UniversalControl.ResourceInterfaces.EResourceResult.AccessDenied,
                                                message);
            }

            return ResponseStringCreator.CreateResultData(result);
        }
    }
}
