/*
 * Runs the preflight check for a general DDK command. A control without direct control gets a
 * warning and nothing more. Semantic and per-sample checks pass silently. During the pre-execution
 * ready check it logs errors for automatic execution, for a run state other than Idle, and for
 * simulation mode when the instance was built to refuse it. It only logs: it returns nothing and
 * does not stop at the first failed check.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKCommands
{
    /// <summary>
    /// コマンドプリフライトアクション
    /// </summary>
    public class CommandPreflightAction : IPreflightCommandAction
    {
        private readonly DriverLogger _logger;

        private readonly IDeviceControl _control;

        private bool _notUseInDemo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="control"></param>
        /// <param name="notUseInDemo"></param>
        public CommandPreflightAction(DriverLogger logger, IDeviceControl control, bool notUseInDemo = false)
        {
            _logger = logger;
            _control = control;
            // The constructor argument decides whether this instance blocks simulation mode.
            _notUseInDemo = notUseInDemo;
        }

        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="args"></param>
        public void Execute(CommandEventArgs args)
        {
            // The direct-control test comes first, so a module without direct control gets only
            // this warning and none of the ready-check errors below.
            if (!(_control is IDeviceControlDirect))
            {
                _logger.LogMessage(EAuditLevel.Warning, "Module not supported Direct Control.");
                return;
            }

            if (args.RunContext.IsSemanticCheck)
            { // セマンティックチェック
                return;
            }
            if (args.RunContext.IsSample)
            { // サンプル毎
                return;
            }
            // The checks run only when both flags are set. The three tests are independent, so a
            // single preflight can log up to three errors, for example an automatic run started
            // while the module is not idle in a refused demo mode.
            if (args.RunContext.IsPreExecCheck && args.RunContext.IsReadyCheck)
            {
                // 実行前、＆レディーチェックの時
                if (!args.RunContext.IsManual)
                {  // 自動実行だったら、レディーチェックの時にこのコマンドを実行してはならない
                    _logger.LogMessage(EAuditLevel.Error,
                        string.Format(Message.Error_InvalidCommand, args.Command.Name));
                }

                // Runのとき実行してはならない
                if (_control.DDKRunState != DDKRunState.Idle)
                {
                    _logger.LogMessage(EAuditLevel.Error,
                        string.Format(Message.Error_NotExecuteDuringRun, args.Command.Name));
                }

                // シミュレーションモードで動作しない場合
                if (_notUseInDemo && _control.IsSimulationMode)
                {
                    _logger.LogMessage(EAuditLevel.Error,
                        Message.Error_NotAvalilableOnDemo);
                }
            }
        }
    }
}
