/*
 * Carries out action requests against a ControlIF and reports each outcome as a serialized
 * response string. ExecuteAction maps a command name to a private helper that returns ResultData.
 * Auto-purge, system check and the name query have their own public methods, and the first two
 * take typed request objects. Each handler first checks that the controller's CbmConnection exists
 * and reports InvalidValue with a not-connected message if it is missing. A call that returns
 * false, or in some handlers a set KeyLock, reports Unavailable with a failed-to-execute message.
 * ResponseStringCreator then pairs the result with the command name.
 */
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;

using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.IO;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.SystemController
{
    /// <summary>
    /// Stateless apart from the controller reference, so each call reads CbmConnection afresh and
    /// sees whatever connection state the controller has at that moment.
    /// </summary>
    internal class ActionRequestHandler
    {
        /// <summary>
        /// Shared by every handler; all device work and connection state come from this object.
        /// </summary>
        private ControlIF _control;

        /// <summary>
        /// Keeps the given controller as is; nothing is copied or checked here.
        /// </summary>
        public ActionRequestHandler(ControlIF controlIF)
        {
            _control = controlIF;
        }

        /// <summary>
        /// The result starts as OK and is replaced only on failure. Because of short-circuit
        /// evaluation, a set KeyLock reports Unavailable without calling AutoPurge.DoAutoPurge at
        /// all; otherwise DoAutoPurge(true) runs and a false return gives the same Unavailable
        /// result.
        /// </summary>
        public string DoAutoPurge()
        {
            IUCResourceResult result = UCResourceResult.OK;
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.DoAutoPurge.ToString());
                result = UCResourceResult.Create(EResourceResult.InvalidValue, message);
            }
            else if (_control.CbmConnection.KeyLock || _control.CbmConnection.AutoPurge.DoAutoPurge(true) == false)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.DoAutoPurge.ToString());
                result = UCResourceResult.Create(EResourceResult.Unavailable, message);
            }

            // The result and the command name are wrapped together, so the caller can match the
            // reply to the request.
            ResultData resultData = ResponseStringCreator.CreateResultData(result);
            return ResponseStringCreator.CreateResultString(EnumActionCommand.DoAutoPurge.ToString(), resultData);
        }

        /// <summary>
        /// Unlike DoAutoPurge, this neither checks KeyLock nor inspects the outcome of the cancel.
        /// Once a connection exists it reports OK.
        /// </summary>
        public string CancelAutoPurge(CancelAutoPurgeRequest request)
        {
            IUCResourceResult result = UCResourceResult.OK;
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.CancelAutoPurge.ToString());
                result = UCResourceResult.Create(EResourceResult.InvalidValue, message);
            }
            else
            {
                // The line to cancel comes straight from the request; request is dereferenced here
                // without a null check.
                _control.CbmConnection.AutoPurge.CancelAutoPurge(request.CancelLine);
            }

            ResultData resultData = ResponseStringCreator.CreateResultData(result);
            return ResponseStringCreator.CreateResultString(EnumActionCommand.CancelAutoPurge.ToString(), resultData);
        }

        /// <summary>
        /// The checks run in order: missing connection, then missing request, then KeyLock or a
        /// failed check. A null request reports InvalidValue like the not-connected case, but its
        /// message is the failed-to-execute text.
        /// </summary>
        public string DoSystemCheck(SystemCheckRequest request)
        {
            IUCResourceResult result = UCResourceResult.OK;
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.DoSystemCheck.ToString());
                result = UCResourceResult.Create(EResourceResult.InvalidValue, message);
            }
            else if (request == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.DoSystemCheck.ToString());
                result = UCResourceResult.Create(EResourceResult.InvalidValue, message);
            }
            else
            {
                // The helper turns the request into the check mode and report type that
                // SystemCheck.DoSystemCheck expects.
                SystemCheckRequestHelper helper = new SystemCheckRequestHelper(request);

                // With KeyLock set, DoSystemCheck is skipped by short-circuit and Unavailable is
                // reported.
                if (_control.CbmConnection.KeyLock || _control.CbmConnection.SystemCheck.DoSystemCheck(helper.GetCheckMode(), helper.GetReportType()) == false)
                {
                    string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.DoSystemCheck.ToString());
                    result = UCResourceResult.Create(EResourceResult.Unavailable, message);
                }
            }

            ResultData resultData = ResponseStringCreator.CreateResultData(result);
            return ResponseStringCreator.CreateResultString(EnumActionCommand.DoSystemCheck.ToString(), resultData);
        }

        /// <summary>
        /// Like CancelAutoPurge, this reports OK whenever a connection exists, since the cancel
        /// call returns nothing that is checked.
        /// </summary>
        public string CancelSystemCheck()
        {
            IUCResourceResult result = UCResourceResult.OK;
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.CancelSystemCheck.ToString());
                result = UCResourceResult.Create(EResourceResult.InvalidValue, message);
            }
            else
            {
                _control.CbmConnection.SystemCheck.CancelSystemCheck();
            }

            ResultData resultData = ResponseStringCreator.CreateResultData(result);
            return ResponseStringCreator.CreateResultString(EnumActionCommand.CancelSystemCheck.ToString(), resultData);
        }
        /// <summary>
        /// Returns a GetCBMNameResponse that carries both names as well as the result, so it builds
        /// its own XML instead of using ResponseStringCreator.CreateResultString.
        /// </summary>
        public string GetCBMName()
        {
            IUCResourceResult result = UCResourceResult.OK;
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.GetCBMName.ToString());
                result = UCResourceResult.Create(EResourceResult.InvalidValue, message);
            }

            // GetSystemName must assign both out parameters before it returns, so these nulls are
            // only initial values.
            string cbmName = null;
            string pdaName = null;
            // This runs even when CbmConnection is null. If it then returns false, the Unavailable
            // result replaces the InvalidValue set above.
            if (_control.GetSystemName(out cbmName, out pdaName) == false)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.GetCBMName.ToString());
                result = UCResourceResult.Create(EResourceResult.Unavailable, message);
            }

            // The names are copied whatever the outcome, so the reply carries them next to an
            // error result.
            GetCBMNameResponse response = new GetCBMNameResponse();
            response.CBMName = cbmName;
            response.PDAName = pdaName;
            response.Result = ResponseStringCreator.CreateResultData(result);

            // The reply is built in two layers. The inner response is serialized to XML text and
            // stored as the Data string of a ControlResponse, which is serialized again. The inner
            // XML therefore arrives as escaped text inside the outer document.
            ControlResponse controlResponse = new ControlResponse();
            controlResponse.Command = EnumActionCommand.GetCBMName.ToString();
            // Uses the serializer exposed on the response type rather than creating a new
            // XmlSerializer on each call.
            XmlSerializer serializer = GetCBMNameResponse.Serializer;
            StringWriter sw = new StringWriter();
            serializer.Serialize(sw, response);
            controlResponse.Data = sw.ToString();
            XmlSerializer controlResponseSerializer = ControlResponse.Serializer;
            StringWriter swControlResponse = new StringWriter();
            controlResponseSerializer.Serialize(swControlResponse, controlResponse);
            return swControlResponse.ToString();
        }

        /// <summary>
        /// Compares the text with each enum name using string equality, which is ordinal and
        /// case-sensitive. For example, "PumpOn" reaches PumpOn(), while "pumpon" or a null command
        /// matches nothing and falls through to UnknownID. The command is echoed back exactly as
        /// received.
        /// </summary>
        public string ExecuteAction(string command)
        {
            if (command == EnumActionCommand.ClearError.ToString())
                return ResponseStringCreator.CreateResultString(command, this.ClearError());
            if (command == EnumActionCommand.ActOn.ToString())
                return ResponseStringCreator.CreateResultString(command, this.ActOn());
            if (command == EnumActionCommand.ActOff.ToString())
                return ResponseStringCreator.CreateResultString(command, this.ActOff());
            if (command == EnumActionCommand.LCStop.ToString())
                return ResponseStringCreator.CreateResultString(command, this.LCStop());
            if (command == EnumActionCommand.OvenOn.ToString())
                return ResponseStringCreator.CreateResultString(command, this.OvenOn());
            if (command == EnumActionCommand.OvenOff.ToString())
                return ResponseStringCreator.CreateResultString(command, this.OvenOff());
            if (command == EnumActionCommand.PumpOn.ToString())
                return ResponseStringCreator.CreateResultString(command, this.PumpOn());
            if (command == EnumActionCommand.PumpOff.ToString())
                return ResponseStringCreator.CreateResultString(command, this.PumpOff());
            if (command == EnumActionCommand.Connect.ToString())
                return ResponseStringCreator.CreateResultString(command, this.Connect());
            if (command == EnumActionCommand.Disconnect.ToString())
                return ResponseStringCreator.CreateResultString(command, this.Disconnect());
            // KeepAlive only proves that the handler answers; it never touches the controller or
            // the connection, so it reports OK even when disconnected.
            if (command == EnumActionCommand.KeepAlive.ToString())
                return ResponseStringCreator.CreateResultString(command, ResponseStringCreator.CreateResultData(UCResourceResult.OK));
            if (command == EnumActionCommand.ADZero.ToString())
                return ResponseStringCreator.CreateResultString(command, this.ADZero());
            if (command == EnumActionCommand.ADFree.ToString())
                return ResponseStringCreator.CreateResultString(command, this.ADFree());
            if (command == EnumActionCommand.InstrumentOn.ToString())
                return ResponseStringCreator.CreateResultString(command, this.InstrumentOn());
            if (command == EnumActionCommand.InstrumentOff.ToString())
                return ResponseStringCreator.CreateResultString(command, this.InstrumentOff());

            // Anything not matched above, including the auto-purge and system-check commands,
            // which have their own public methods, gets an UnknownID result.
            ResultData unknownCommandResult = ResponseStringCreator.CreateResultData(UCResourceResult.UnknownID);

            return ResponseStringCreator.CreateResultString(command, unknownCommandResult);
        }

        /// <summary>
        /// This sets the pattern used by the simple helpers below. A missing connection returns
        /// InvalidValue. A false return from the controller call returns Unavailable. Otherwise the
        /// result is OK, and each path returns at once instead of building up a result variable.
        /// </summary>
        private ResultData ClearError()
        {
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.ClearError.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.InvalidValue, message));
            }

            // The error is cleared through the controller, not through CbmConnection directly.
            if (_control.ClearError() == false)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.ClearError.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.Unavailable, message));
            }

            return ResponseStringCreator.CreateResultData(UCResourceResult.OK);
        }

        /// <summary>
        /// KeyLock is not consulted here, so the actuator request goes to the controller even when
        /// the key lock is set.
        /// </summary>
        private ResultData ActOn()
        {
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.ActOn.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.InvalidValue, message));
            }

            if (_control.ActOn() == false)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.ActOn.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.Unavailable, message));
            }

            return ResponseStringCreator.CreateResultData(UCResourceResult.OK);
        }

        /// <summary>
        /// Same shape as ActOn, with the controller's ActOff call deciding between OK and
        /// Unavailable.
        /// </summary>
        private ResultData ActOff()
        {
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.ActOff.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.InvalidValue, message));
            }

            if (_control.ActOff() == false)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.ActOff.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.Unavailable, message));
            }

            return ResponseStringCreator.CreateResultData(UCResourceResult.OK);
        }
        /// <summary>
        /// No KeyLock check; only the connection's existence and the return of the controller's
        /// LCStop decide the outcome.
        /// </summary>
        private ResultData LCStop()
        {
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.LCStop.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.InvalidValue, message));
            }

            if (_control.LCStop() == false)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.LCStop.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.Unavailable, message));
            }

            return ResponseStringCreator.CreateResultData(UCResourceResult.OK);
        }

        /// <summary>
        /// Oven control follows the plain pattern: connection check, then the controller call, with
        /// false mapped to Unavailable.
        /// </summary>
        private ResultData OvenOn()
        {
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.OvenOn.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.InvalidValue, message));
            }

            if (_control.OvenOn() == false)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.OvenOn.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.Unavailable, message));
            }

            return ResponseStringCreator.CreateResultData(UCResourceResult.OK);
        }

        /// <summary>
        /// Counterpart to OvenOn, reporting a false return from the controller's OvenOff as
        /// Unavailable.
        /// </summary>
        private ResultData OvenOff()
        {
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.OvenOff.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.InvalidValue, message));
            }

            if (_control.OvenOff() == false)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.OvenOff.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.Unavailable, message));
            }

            return ResponseStringCreator.CreateResultData(UCResourceResult.OK);
        }
        /// <summary>
        /// Pump start goes through the controller; only its boolean result shapes the response.
        /// </summary>
        private ResultData PumpOn()
        {
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.PumpOn.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.InvalidValue, message));
            }

            if (_control.PumpOn() == false)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.PumpOn.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.Unavailable, message));
            }

            return ResponseStringCreator.CreateResultData(UCResourceResult.OK);
        }

        /// <summary>
        /// Counterpart to PumpOn, reporting a false return from the controller's PumpOff as
        /// Unavailable.
        /// </summary>
        private ResultData PumpOff()
        {
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.PumpOff.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.InvalidValue, message));
            }

            if (_control.PumpOff() == false)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.PumpOff.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.Unavailable, message));
            }

            return ResponseStringCreator.CreateResultData(UCResourceResult.OK);
        }

        /// <summary>
        /// Connect is only attempted when a CbmConnection object already exists; with none, it
        /// reports the not-connected message and never calls the controller.
        /// </summary>
        private ResultData Connect()
        {
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.Connect.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.InvalidValue, message));
            }

            if (_control.Connect() == false)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.Connect.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.Unavailable, message));
            }

            return ResponseStringCreator.CreateResultData(UCResourceResult.Unavailable);
        }

        /// <summary>
        /// Needs an existing CbmConnection before the controller's Disconnect is called; a false
        /// return becomes Unavailable.
        /// </summary>
        private ResultData Disconnect()
        {
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.Disconnect.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.InvalidValue, message));
            }

            if (_control.Disconnect() == false)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.Disconnect.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.Unavailable, message));
            }

            return ResponseStringCreator.CreateResultData(UCResourceResult.Unavailable);
        }

        /// <summary>
        /// Like DoAutoPurge, this uses one result variable and an else-if chain. A set KeyLock
        /// reports Unavailable without calling the controller's ADZero, thanks to short-circuit
        /// evaluation.
        /// </summary>
        private ResultData ADZero()
        {
            IUCResourceResult result = UCResourceResult.OK;
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.ADZero.ToString());
                result = UCResourceResult.Create(EResourceResult.InvalidValue, message);
            }
            else if (_control.CbmConnection.KeyLock || _control.ADZero() == false)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.ADZero.ToString());
                result = UCResourceResult.Create(EResourceResult.Unavailable, message);
            }

            return ResponseStringCreator.CreateResultData(result);
        }

        /// <summary>
        /// Same flow as ADZero: a missing connection gives InvalidValue, and a set KeyLock or a
        /// false ADFree gives Unavailable.
        /// </summary>
        private ResultData ADFree()
        {
            IUCResourceResult result = UCResourceResult.OK;
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.ADFree.ToString());
                result = UCResourceResult.Create(EResourceResult.InvalidValue, message);
            }
            else if (_control.CbmConnection.KeyLock || _control.ADFree() == false)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.ADFree.ToString());
                result = UCResourceResult.Create(EResourceResult.Unavailable, message);
            }

            return ResponseStringCreator.CreateResultData(result);
        }

        /// <summary>
        /// Follows the plain pattern without a KeyLock check; a false return from the controller's
        /// InstrumentOn becomes Unavailable.
        /// </summary>
        private ResultData InstrumentOn()
        {
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.InstrumentOn.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.InvalidValue, message));
            }

            if (_control.InstrumentOn() == false)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.InstrumentOn.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.Unavailable, message));
            }

            return ResponseStringCreator.CreateResultData(UCResourceResult.OK);
        }

        /// <summary>
        /// Counterpart to InstrumentOn; a missing connection gives InvalidValue and a false
        /// InstrumentOff gives Unavailable.
        /// </summary>
        private ResultData InstrumentOff()
        {
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.InstrumentOff.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.InvalidValue, message));
            }

            if (_control.InstrumentOff() == false)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.InstrumentOff.ToString());
                return ResponseStringCreator.CreateResultData(UCResourceResult.Create(EResourceResult.Unavailable, message));
            }

            return ResponseStringCreator.CreateResultData(UCResourceResult.OK);
        }
    }
}
