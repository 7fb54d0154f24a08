/*
 * Runs one consumables counter reset on the HS10 controller and reports the outcome as a command
 * result.
 */
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10DirectControl
{
    /// <summary>
    /// カウンタ(消耗品)リセット要求コマンド実行クラス; resets the one counter given at construction.
    /// </summary>
    public class ConsumablesResetPerformer : INoArgCommandPerformer
    {
        private IHS10CtrlConsumables _hsControl;
        private CounterID _counterID;

        private string _id = string.Empty;
        public ConsumablesResetPerformer(string id, IHS10CtrlConsumables hsControl, CounterID counterID)
        {
            _id = id;
            _hsControl = hsControl;
            _counterID = counterID;
        }

        public ICommandResult Perform(CommandInfo commandInfo)
        {
            var errorResultCreator = new ErrorResultFactory();

            // A null controller gives a not-configured result without any call. That is what
            // commands built before SetHS10Ctrl receive.
            if (_hsControl == null)
            {
                return errorResultCreator.CreateNotConfiguredResult(_id, commandInfo);
            }

            try
            {
                // Any exception from the reset becomes an error result carrying the ID and the
                // command info; the exception itself is not rethrown.
                _hsControl.ResetCounter(_counterID);
            }
            catch
            {
                return errorResultCreator.CreateErrorOccured(_id, commandInfo);
            }

            return new DefaultCommandResult(_id, commandInfo, true);
        }
    }
}
