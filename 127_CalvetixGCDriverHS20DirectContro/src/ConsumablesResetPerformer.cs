/*
 * Resets one consumable-usage counter on the HS20 through the control interface and wraps the
 * outcome as a command result. The counter is fixed at construction, so each counter-reset command
 * gets its own instance.
 */
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// カウンタ(消耗品)リセット要求コマンド実行クラス
    /// </summary>
    public class ConsumablesResetPerformer : INoArgCommandPerformer
    {
        private IHSCtrlConsumables _hsControl;
        private CounterID _counterID;
        private string _id = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConsumablesResetPerformer(string id, IHSCtrlConsumables hsControl, CounterID counterID)
        {
            _id = id;
            _hsControl = hsControl;
            _counterID = counterID;
        }

        /// <summary>
        /// コマンドを実行します
        /// </summary>
        /// <param name="commandInfo">管理情報</param>
        /// <returns>実行結果</returns>
        public ICommandResult Perform(CommandInfo commandInfo)
        {
            ErrorResultFactory errorResultFactory = new ErrorResultFactory();

            // A null control means no device was supplied, so the not-configured result is
            // returned before any device call is tried.
            if (_hsControl == null)
            {
                return errorResultFactory.CreateNotConfiguredResult(_id, commandInfo);
            }

            try
            {
                _hsControl.ResetCounter(_counterID);
            }
            catch
            {
                // Any exception from ResetCounter becomes the error result for this command ID,
                // and the exception itself is dropped.
                return errorResultFactory.CreateErrorOccured(_id, commandInfo);
            }
            return new DefaultCommandResult(_id, commandInfo, true);
        }
    }
}
