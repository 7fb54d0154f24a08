/*
 * Sets the target temperature of one HS-10 heater. Perform passes the DoubleValue argument,
 * together with the heater ID fixed at construction, to the controller. The outcome becomes one of
 * three results: not-configured when there is no controller, an error when the call throws, or
 * success.
 */
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.HS10DirectControl
{
    /// <summary>
    /// ヒーター目標温度設定コマンド実行クラス; one performer per heater.
    /// </summary>
    public class SetTempPerformer : IGenericCommandPerformer<DoubleValue>
    {
        private IHS10CtrlHeater _hsHeaterCtrl;
        /// <summary>
        /// Fixed for the life of the instance, since the argument of Perform carries only the
        /// temperature.
        /// </summary>
        private HeaterID _heaterID;

        private string _id = string.Empty;
        public SetTempPerformer(string id, IHS10CtrlHeater hsHeaterCtrl, HeaterID heaterID)
        {
            _id = id;
            _hsHeaterCtrl = hsHeaterCtrl;
            _heaterID = heaterID;
        }

        public ICommandResult Perform(CommandInfo commandInfo, DoubleValue argument)
        {
            var errorResultCreator = new ErrorResultFactory();

            if (_hsHeaterCtrl == null)
            {
                return errorResultCreator.CreateNotConfiguredResult(_id, commandInfo);
            }

            try
            {
                // The value is passed on as given; this class does no range check.
                _hsHeaterCtrl.SetHeaterTargetValue(_heaterID, argument.GetValue());
            }
            catch
            {
                return errorResultCreator.CreateErrorOccured(_id, commandInfo);
            }

            return new DefaultCommandResult(_id, commandInfo, true);
        }
    }
}
