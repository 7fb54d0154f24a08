/*
 * Runs direct commands against the analog device. ExecuteAction matches the command string against
 * the Zero and Free enum names, calls the matching private method and wraps its ResultData into a
 * response string. Both actions check the shared ControlIF connection first, then the key lock,
 * and only then call the device, so each result is OK, Unavailable or AccessDenied.
 */
using System;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    class ActionRequestHandler
    {
        /// <summary>
        /// Control interface supplied by the caller. Its CbmConnection is read on every action, so
        /// connection state is checked at call time, not at construction.
        /// </summary>
        ControlIF _control;

        public ActionRequestHandler(ControlIF controlIF)
        {
            _control = controlIF;
        }

        public string ExecuteAction(string command)
        {
            // Matching is by exact, case-sensitive equality with the enum member name, e.g.
            // "Zero". The string "zero" falls through to the unknown branch.
            if (command == EnumActionCommand.Zero.ToString())
            {
                return ResponseStringCreator.CreateResultString(command, Zero());
            }
            else if (command == EnumActionCommand.Free.ToString())
            {
                return ResponseStringCreator.CreateResultString(command, Free());
            }
            else
            {
                // Any other command, including null, ends up here and gets an UnknownID result.
                ResultData data = ResponseStringCreator.CreateResultData(UCResourceResult.UnknownID);
                return ResponseStringCreator.CreateResultString(command, data);
            }
        }

        private ResultData Zero()
        {
            // Starts as OK and is replaced only by a failure branch. Success therefore needs a
            // connection, no key lock and ADZero returning true.
            Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult result = UCResourceResult.OK;
            // A missing connection yields Unavailable, while a key-locked or failed device call yields
            // AccessDenied; callers can tell the two apart.
            if (_control.CbmConnection == null)
            {
                String msg = String.Format(
                    Calvetix.LCDriver.CommonData.Resources.MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.Zero.ToString());

                result = DataHelper.UCResourceResult.Create(
                    Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.Unavailable, msg);
            }
            else if (_control.CbmConnection.KeyLock || (_control.ADZero() == false))
            {
                // Reached when the key lock is set or ADZero returns false. Because ||
                // short-circuits, ADZero is not called at all while the key lock is set.
                String msg = String.Format(
                    Calvetix.LCDriver.CommonData.Resources.MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.Zero.ToString());
                result = DataHelper.UCResourceResult.Create(
                    Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.AccessDenied , msg);
            }

            return Calvetix.LCDriver.LCBase.ResponseStringCreator.CreateResultData(result);
        }

        private ResultData Free()
        {
            // Same sequence as Zero but calls ADFree, and a key lock again prevents the device
            // call.
            Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult result = UCResourceResult.OK;

            if (_control.CbmConnection == null)
            {
                String msg = String.Format(
                    Calvetix.LCDriver.CommonData.Resources.MessageString.DirectCommand_Failed_NotConnected,EnumActionCommand.Free.ToString());
                result = DataHelper.UCResourceResult.Create(
                    Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.Unavailable, msg);

            }
            else if (_control.CbmConnection.KeyLock || (_control.ADFree() == false))
            {
                String msg = String.Format(
                    Calvetix.LCDriver.CommonData.Resources.MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.Free.ToString());
                result = DataHelper.UCResourceResult.Create(
                    Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.AccessDenied, msg);
            }

            return Calvetix.LCDriver.LCBase.ResponseStringCreator.CreateResultData(result);
        }
    }
}
