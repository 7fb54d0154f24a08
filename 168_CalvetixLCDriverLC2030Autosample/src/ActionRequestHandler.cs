/*
 * Dispatches direct action commands for the autosampler by name. ExecuteAction compares the
 * command string with the Purge and Rinse enum names, runs the matching private method, and turns
 * its ResultData into a response string through ResponseStringCreator. Each action checks the
 * shared control's connection first, then its key lock, and only then calls the device.
 */
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
    class ActionRequestHandler
    {
        /// <summary>
        /// Actions read CbmConnection from this without a null check, so the constructor expects a
        /// non-null instance.
        /// </summary>
        private ControlIF _control;
        public ActionRequestHandler(ControlIF controlIF)
        {
            _control = controlIF;
        }
        public string ExecuteAction(string command)
        {
            // The comparison is exact and case-sensitive, so "purge" does not match and falls
            // through to UnknownID.
            if (command == EnumActionCommand.Purge.ToString())
            {
                return ResponseStringCreator.CreateResultString(command, Purge());
            }
            else if (command == EnumActionCommand.Rinse.ToString())
            {
                return ResponseStringCreator.CreateResultString(command, Rinse());
            }

            // Any unmatched command, including null or empty, reaches this point, and the command
            // is still passed to CreateResultString.
            ResultData data = ResponseStringCreator.CreateResultData(UCResourceResult.UnknownID);
            return ResponseStringCreator.CreateResultString(command, data);
        }

        private ResultData Purge()
        {
            IUCResourceResult result = UCResourceResult.OK;
            // A null connection is reported as Unavailable rather than AccessDenied, so callers can
            // tell a missing link from a refused or failed command.
            if (_control.CbmConnection == null)
            {
                string errorMessage = string.Format(
                    MessageString.DirectCommand_Failed_NotConnected,
                    EnumActionCommand.Purge.ToString());

                result = UCResourceResult.Create(EResourceResult.Unavailable, errorMessage);
            }
            else if (_control.CbmConnection.KeyLock || !_control.Purge())
            {
                // The || short-circuits, so when the key lock is set, _control.Purge() is never
                // called. A locked panel and a device call that returns false both map to
                // AccessDenied.
                string errorMessage = string.Format(
                    MessageString.DirectCommand_Failed_FailedToExecute,
                    EnumActionCommand.Purge.ToString());
                result = UCResourceResult.Create(EResourceResult.AccessDenied, errorMessage);
            }

            return ResponseStringCreator.CreateResultData(result);
        }

        /// <summary>
        /// Follows the same three outcomes as Purge: OK, Unavailable when there is no connection,
        /// and AccessDenied when the key lock is set or Rinse returns false.
        /// </summary>
        private ResultData Rinse()
        {
            IUCResourceResult result = UCResourceResult.OK;
            if (_control.CbmConnection == null)
            {
                string errorMessage = string.Format(
                    MessageString.DirectCommand_Failed_NotConnected,
                    EnumActionCommand.Rinse.ToString());

                result = UCResourceResult.Create(EResourceResult.Unavailable, errorMessage);
            }
            else if (_control.CbmConnection.KeyLock || !_control.Rinse())
            {
                string errorMessage = string.Format(
                    MessageString.DirectCommand_Failed_FailedToExecute,
                    EnumActionCommand.Rinse.ToString());
                result = UCResourceResult.Create(EResourceResult.AccessDenied, errorMessage);
            }

            return ResponseStringCreator.CreateResultData(result);
        }
    }
}
