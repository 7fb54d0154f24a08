/*
 * Switches the HS-10 heater on or off. Perform passes the BoolValue argument to the controller and
 * turns the outcome into a command result: not-configured when no controller was given, an error
 * when the call throws, and success otherwise.
 */
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.HS10DirectControl
{
    /// <summary>
    /// ヒーターON/OFFコマンド実行クラス; a null controller yields the not-configured result.
    /// </summary>
    public class HeaterOnOffPerformer : IGenericCommandPerformer<BoolValue>
    {
        private IHS10CtrlHeater _hsHeaterCtrl;

        private string _id = string.Empty;
        public HeaterOnOffPerformer(string id, IHS10CtrlHeater hsHeaterCtrl)
        {
            _id = id;
            _hsHeaterCtrl = hsHeaterCtrl;
        }

        public ICommandResult Perform(CommandInfo commandInfo, BoolValue argument)
        {
            var errorResultCreator = new ErrorResultFactory();

            if (_hsHeaterCtrl == null)
            {
                return errorResultCreator.CreateNotConfiguredResult(_id, commandInfo);
            }

            try
            {
                // Any exception from the controller is caught here and returned as an error
                // result, so the caller never sees it thrown.
                _hsHeaterCtrl.HeaterOnOff(argument.GetValue());
            }
            catch
            {
                return errorResultCreator.CreateErrorOccured(_id, commandInfo);
            }

            return new DefaultCommandResult(_id, commandInfo, true);
        }
    }
}
