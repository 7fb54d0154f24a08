/*
 * Turns action requests from ControlIF into response XML strings. Each public method reads the
 * controller connection from the shared ControlIF and checks it before any device call. It then
 * runs one command and wraps the outcome through ResponseStringCreator under the command's enum
 * name. ExecuteAction first maps a command string to a ControlIF delegate and then follows the
 * same check-then-perform path. GetCBMName instead nests its own serialized payload inside a
 * ControlResponse. The only state kept is the ControlIF reference.
 */
using System.IO;
using System.Xml.Serialization;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// Action系ハンドラ。ControlIFから処理が移譲される。
    /// Each method answers with a complete response XML: no connection gives Unavailable, a
    /// refused command (key lock or the controller said no) gives AccessDenied.
    /// </summary>
    internal class ActionRequestHandler
    {
        /// <summary>
        /// The owner of the connection. Every call reads CbmConnection afresh, so a connection made
        /// or dropped between requests is seen on the next request.
        /// </summary>
        private ControlIF _control;

        public ActionRequestHandler(ControlIF controlIF)
        {
            _control = controlIF;
        }

        public string DoAutoPurge()
        {
            // The 'as' cast gives null both when there is no connection and when the connection is
            // not the CBM20A kind, so both cases answer Unavailable.
            ICbmConnection_CBM20A cbm = _control.CbmConnection as ICbmConnection_CBM20A;
            // Stays OK unless one of the branches below replaces it.
            IUCResourceResult result = UCResourceResult.OK;
            // The key lock is tested first, and || short-circuits, so a locked controller never
            // receives DoAutoPurge(true).
            if (cbm == null)
                result = NotConnected(EnumActionCommand.DoAutoPurge);
            else if (cbm.KeyLock || cbm.AutoPurge.DoAutoPurge(true) == false)
                result = Failed(EnumActionCommand.DoAutoPurge);
            return ResponseStringCreator.CreateResultString(EnumActionCommand.DoAutoPurge.ToString(), ResponseStringCreator.CreateResultData(result));
        }

        public string CancelAutoPurge(CancelAutoPurgeRequest request)
        {
            ICbmConnection_CBM20A cbm = _control.CbmConnection as ICbmConnection_CBM20A;
            IUCResourceResult result = UCResourceResult.OK;
            // Unlike DoAutoPurge, the cancel ignores the key lock and any outcome of
            // CancelAutoPurge, so a connected controller always answers OK.
            if (cbm == null)
                result = NotConnected(EnumActionCommand.CancelAutoPurge);
            else
                cbm.AutoPurge.CancelAutoPurge(request.CancelLine);
            return ResponseStringCreator.CreateResultString(EnumActionCommand.CancelAutoPurge.ToString(), ResponseStringCreator.CreateResultData(result));
        }

        public string DoSystemCheck(SystemCheckRequest request)
        {
            ICbmConnection_CBM20A cbm = _control.CbmConnection as ICbmConnection_CBM20A;
            IUCResourceResult result = UCResourceResult.OK;
            // A null request is answered as a refused command (AccessDenied), and only after the
            // connection check has passed.
            if (cbm == null)
                result = NotConnected(EnumActionCommand.DoSystemCheck);
            else if (request == null)
                result = Failed(EnumActionCommand.DoSystemCheck);
            else
            {
                // The helper turns the request into the check mode and report type that
                // SystemCheck.DoSystemCheck takes; it is built only once the request is known to
                // be non-null.
                SystemCheckRequestHelper helper = new SystemCheckRequestHelper(request);
                // As in DoAutoPurge, a key lock stops the call before it reaches the controller.
                if (cbm.KeyLock || cbm.SystemCheck.DoSystemCheck(helper.GetCheckMode(), helper.GetReportType()) == false)
                    result = Failed(EnumActionCommand.DoSystemCheck);
            }
            return ResponseStringCreator.CreateResultString(EnumActionCommand.DoSystemCheck.ToString(), ResponseStringCreator.CreateResultData(result));
        }

        public string CancelSystemCheck()
        {
            ICbmConnection_CBM20A cbm = _control.CbmConnection as ICbmConnection_CBM20A;
            IUCResourceResult result = UCResourceResult.OK;
            // Like CancelAutoPurge, this ignores the key lock and any result, so a connected
            // controller always gives OK.
            if (cbm == null)
                result = NotConnected(EnumActionCommand.CancelSystemCheck);
            else
                cbm.SystemCheck.CancelSystemCheck();
            return ResponseStringCreator.CreateResultString(EnumActionCommand.CancelSystemCheck.ToString(), ResponseStringCreator.CreateResultData(result));
        }

        /// <summary>
        /// The names travel in Data as a serialized GetCBMNameResponse inside the control response.
        /// </summary>
        public string GetCBMName()
        {
            string cbmName;
            string pdaName;
            IUCResourceResult result = UCResourceResult.OK;
            // Tests CbmConnection without the CBM20A cast used by the other methods, so any
            // connection type goes on to GetSystemName.
            if (_control.CbmConnection == null)
            {
                // The names must be definitely assigned for the response below, so this branch
                // sets them to null itself; the response then carries null names.
                cbmName = null;
                pdaName = null;
                result = NotConnected(EnumActionCommand.GetCBMName);
            }
            else if (_control.GetSystemName(out cbmName, out pdaName) == false)
                result = Failed(EnumActionCommand.GetCBMName);

            // The names and the result are serialized first, and that XML text becomes the Data
            // string of the outer ControlResponse, which is serialized again. The inner document
            // therefore arrives as escaped text inside the outer XML.
            GetCBMNameResponse response = new GetCBMNameResponse();
            response.CBMName = cbmName;
            response.PDAName = pdaName;
            response.Result = ResponseStringCreator.CreateResultData(result);

            ControlResponse controlResponse = new ControlResponse();
            controlResponse.Command = EnumActionCommand.GetCBMName.ToString();
            StringWriter sw = new StringWriter();
            GetCBMNameResponse.Serializer.Serialize(sw, response);
            controlResponse.Data = sw.ToString();
            StringWriter swControlResponse = new StringWriter();
            ControlResponse.Serializer.Serialize(swControlResponse, controlResponse);
            return swControlResponse.ToString();
        }

        /// <summary>
        /// Commands are matched by their exact enum name; any other text answers UnknownID.
        /// </summary>
        public string ExecuteAction(string command)
        {
            // KeepAlive answers OK before any connection check, so it succeeds even when no
            // controller is connected.
            if (command == EnumActionCommand.KeepAlive.ToString())
                return ResponseStringCreator.CreateResultString(command, ResponseStringCreator.CreateResultData(UCResourceResult.OK));

            EnumActionCommand action;
            System.Func<bool> perform;
            // Each branch pairs the enum value used in messages with the ControlIF method to run.
            // Matching is ordinal and case sensitive, so 'pumpon', or even 'DoAutoPurge', falls
            // through to UnknownID with the text echoed back as the command.
            if (command == EnumActionCommand.ClearError.ToString()) { action = EnumActionCommand.ClearError; perform = _control.ClearError; }
            else if (command == EnumActionCommand.ActOn.ToString()) { action = EnumActionCommand.ActOn; perform = _control.ActOn; }
            else if (command == EnumActionCommand.ActOff.ToString()) { action = EnumActionCommand.ActOff; perform = _control.ActOff; }
            else if (command == EnumActionCommand.LCStop.ToString()) { action = EnumActionCommand.LCStop; perform = _control.LCStop; }
            else if (command == EnumActionCommand.OvenOn.ToString()) { action = EnumActionCommand.OvenOn; perform = _control.OvenOn; }
            else if (command == EnumActionCommand.OvenOff.ToString()) { action = EnumActionCommand.OvenOff; perform = _control.OvenOff; }
            else if (command == EnumActionCommand.PumpOn.ToString()) { action = EnumActionCommand.PumpOn; perform = _control.PumpOn; }
            else if (command == EnumActionCommand.PumpOff.ToString()) { action = EnumActionCommand.PumpOff; perform = _control.PumpOff; }
            else if (command == EnumActionCommand.Connect.ToString()) { action = EnumActionCommand.Connect; perform = _control.Connect; }
            else if (command == EnumActionCommand.Disconnect.ToString()) { action = EnumActionCommand.Disconnect; perform = _control.Disconnect; }
            else
                return ResponseStringCreator.CreateResultString(command, ResponseStringCreator.CreateResultData(UCResourceResult.UnknownID));

            IUCResourceResult result = UCResourceResult.OK;
            // The delegate runs only after the connection check. For example, 'PumpOn' with no
            // connection gives Unavailable, and a connected PumpOn returning false gives
            // AccessDenied; either way the response names the command as it was received.
            if (_control.CbmConnection == null)
                result = NotConnected(action);
            else if (perform() == false)
                result = Failed(action);
            return ResponseStringCreator.CreateResultString(command, ResponseStringCreator.CreateResultData(result));
        }

        /// <summary>
        /// Builds the Unavailable result; the command name fills the placeholder of the resource
        /// message.
        /// </summary>
        private static IUCResourceResult NotConnected(EnumActionCommand command)
        {
            string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, command.ToString());
            return UCResourceResult.Create(EResourceResult.Unavailable, message);
        }

        /// <summary>
        /// Builds the AccessDenied result, which is shared by a key lock, a controller refusal and
        /// a null request.
        /// </summary>
        private static IUCResourceResult Failed(EnumActionCommand command)
        {
            string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, command.ToString());
            return UCResourceResult.Create(EResourceResult.AccessDenied, message);
        }
    }
}
