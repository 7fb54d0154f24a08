/*
 * Turns pump action requests into result strings. Each handler method first checks whether the
 * shared control object has a connection. If it does not, the method returns an InvalidValue
 * result whose message names the command, and the control is never called. When connected, it
 * passes the request's value to the matching method on the control object and wraps the returned
 * result with ResponseStringCreator. Both paths label the response with the command's enum name,
 * so a caller gets a string of the same shape whether or not the command reached the device.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// Handles action requests for the pump.
    /// </summary>
    internal class ActionRequestHandler
    {
        /// <summary>
        /// This control object is shared by every handler method. Its connection is checked on each
        /// call rather than once at construction, so the handler can exist before a connection does
        /// and starts forwarding commands once one appears.
        /// </summary>
        private ControlIF _control;

        public ActionRequestHandler(ControlIF controlIF)
        {
            _control = controlIF;
        }

        /// <summary>
        /// Set FlowValue
        /// </summary>
        internal string SetFlow(SetFlowRequest setFlowValueRequest)
        {
            if (_control.CbmConnection == null)
            {
                // The not-connected format string is filled in with the command name, so one
                // message text serves every command in this class.
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.SetFlow.ToString());
                // A missing connection is reported as an InvalidValue result rather than by
                // throwing, so the caller still receives a response string for the command.
                ResultData result = ResponseStringCreator.CreateResultData(UCResourceResult.Create(Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.InvalidValue, message));
                return ResponseStringCreator.CreateResultString(EnumActionCommand.SetFlow.ToString(), result);
            }

            ResultData resultData;
            // Only FlowValue is taken from the request. The control's own result is wrapped as
            // returned, so a rejection by the control shows up in the response instead of being
            // replaced here.
            resultData = ResponseStringCreator.CreateResultData(_control.SetFlow(setFlowValueRequest.FlowValue));
            return ResponseStringCreator.CreateResultString(EnumActionCommand.SetFlow.ToString(), resultData);
        }

        /// <summary>
        /// Set MinimumPressure 
        /// </summary>
        internal string SetMinimumPressure(SetMinimumPressureRequest minPressureRequest)
        {
            if (_control.CbmConnection == null)
            {
                // The response label comes from EnumActionCommand.SetMinimunPressure exactly as
                // that member is named, so anything matching on the command name must use that
                // spelling.
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.SetMinimunPressure.ToString());
                ResultData result = ResponseStringCreator.CreateResultData(UCResourceResult.Create(Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.InvalidValue, message));
                return ResponseStringCreator.CreateResultString(EnumActionCommand.SetMinimunPressure.ToString(), result);
            }

            ResultData resultData;
            // Only MinimumPressureLimit is forwarded to the control; no other field of the request
            // is read here.
            resultData = ResponseStringCreator.CreateResultData(_control.SetMinimumPressure(minPressureRequest.MinimumPressureLimit));
            return ResponseStringCreator.CreateResultString(EnumActionCommand.SetMinimunPressure.ToString(), resultData);
        }

        /// <summary>
        /// Set MaximumPressure
        /// </summary>
        internal string SetMaximumPressure(SetMaximumPressureRequest maxPressureRequest)
        {
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.SetMaximumPressure.ToString());
                ResultData result = ResponseStringCreator.CreateResultData(UCResourceResult.Create(Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.InvalidValue, message));
                return ResponseStringCreator.CreateResultString(EnumActionCommand.SetMaximumPressure.ToString(), result);
            }

            ResultData resultData;
            // Only MaximumPressureLimit is forwarded. No check against the minimum limit happens
            // in this handler, so any such rule is left to the control.
            resultData = ResponseStringCreator.CreateResultData(_control.SetMaximumPressure(maxPressureRequest.MaximumPressureLimit));
            return ResponseStringCreator.CreateResultString(EnumActionCommand.SetMaximumPressure.ToString(), resultData);
        }


        /// <summary>
        /// Set Conc
        /// </summary>
        internal string SetConc(SetConcRequest concRequest)
        {
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.SetConc.ToString());
                ResultData result = ResponseStringCreator.CreateResultData(UCResourceResult.Create(Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.InvalidValue, message));
                return ResponseStringCreator.CreateResultString(EnumActionCommand.SetConc.ToString(), result);
            }

            ResultData resultData;
            // Unlike the flow and pressure handlers, this one passes the whole request object,
            // leaving the control to read whichever fields it needs.
            resultData = ResponseStringCreator.CreateResultData(_control.SetConc(concRequest));
            return ResponseStringCreator.CreateResultString(EnumActionCommand.SetConc.ToString(), resultData);
        }

        /// <summary>
        /// Set Valve
        /// </summary>
        internal string SetValve(SetValveRequest valveRequest)
        {
            if (_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.SetValve.ToString());
                ResultData result = ResponseStringCreator.CreateResultData(UCResourceResult.Create(Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.InvalidValue, message));
                return ResponseStringCreator.CreateResultString(EnumActionCommand.SetValve.ToString(), result);
            }

            ResultData resultData;
            // The whole valve request is handed to the control, as with SetConc, and its result is
            // labelled with the SetValve command name.
            resultData = ResponseStringCreator.CreateResultData(_control.SetValve(valveRequest));
            return ResponseStringCreator.CreateResultString(EnumActionCommand.SetValve.ToString(), resultData);
        }

    }
}
