/*
 * Defines the rinse DDK command, keyed "Wash", and two handlers for it. CreateCommand creates the
 * DDK command with help text for the unit, wires a CommandAction for execution and a
 * RinsePreflightCommandAction for preflight, and returns a Command wrapping it. The preflight
 * handler logs errors during the pre-execution ready check in four cases: automatic execution, a
 * rinse in progress according to the Status bit, a running module, or simulation mode.
 * RinseResetCommandAction runs only manually. It reads the solvent settings XML, sets Capacity to
 * -1 on every rinse port except the chosen one, and writes the rebuilt XML back.
 */
using System;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKCommands
{
    /// <summary>
    /// The constructor fixes the DDK key to "Wash" and passes an empty UC key. CreateCommand below
    /// returns a plain Command rather than a RinseCommand.
    /// </summary>
    public class RinseCommand : CMCommand
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="command"></param>
        /// <param name="commandAction"></param>
        /// <param name="preflightCommandAction"></param>
        public RinseCommand(ICommand command, ICommandAction commandAction, IPreflightCommandAction preflightCommandAction)
            : base(
                PropertyType.GeneralCommandType(),
                "Wash", command, "", commandAction, preflightCommandAction)
        {
        }

        /// <summary>
        /// コマンドを作成する
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="control"></param>
        /// <param name="ddkName"></param>
        /// <param name="ucName"></param>
        /// <param name="unitID"></param>
        /// <param name="logger"></param>
        /// <returns></returns>
        public static Command CreateCommand(
            IDevice owner, IDeviceControl control,
            string ddkName, string ucName, string unitID,
            DriverLogger logger)
        {
            string helpText = PropertyHelpFactory.CreateHelpText(unitID, ddkName);

            // コマンドを作成
            ICommand commandIF = null;
            // The command is created on the owning device first, because both handlers below
            // attach to its events.
            commandIF = owner.CreateCommand(ddkName, helpText);

            // コマンドを処理にバインド
            CommandAction action = new CommandAction(logger, control, ddkName, ucName, "");
            // Both the DDK and UC names go to CommandAction, with an empty final argument, wired
            // the same way as in TimeProgramCommand.
            commandIF.OnCommand += action.Execute;

            // コマンドを処理にバインド
            RinsePreflightCommandAction action2 = new RinsePreflightCommandAction(control, logger);
            // The rinse-specific preflight is used instead of CommandPreflightAction because it
            // also checks the rinse status bit and refuses simulation mode with no flag.
            commandIF.OnPreflightCommand += action2.Execute;

            return new Command(ddkName, commandIF, ucName);
        }
    }

    /// <summary>
    /// リンスコマンドのプリフライトアクション
    /// </summary>
    internal class RinsePreflightCommandAction
    {
        private IDeviceControl _control;
        private DriverLogger _logger;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control"></param>
        /// <param name="logger"></param>
        public RinsePreflightCommandAction(IDeviceControl control, DriverLogger logger)
        {
            _control = control;
            _logger = logger;
        }

        /// <summary>
        /// コマンド実行を行う
        /// </summary>
        /// <param name="args"></param>
        public void Execute(CommandEventArgs args)
        {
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
            // The four checks below are independent, so one preflight can log several errors.
            if (args.RunContext.IsPreExecCheck && args.RunContext.IsReadyCheck)
            {
                // 実行前、＆レディーチェックの時
                if (!args.RunContext.IsManual)
                {  // 自動実行だったら、レディーチェックの時にこのコマンドを実行してはならない
                    _logger.LogMessage(EAuditLevel.Error,
                        string.Format(Message.Error_InvalidCommand, args.Command.Name));
                }

                // リンス中だと実行できない
                if (IsRinsing())
                {
                    _logger.LogMessage(EAuditLevel.Error,
                       string.Format(Message.Error_AutosamplerRinseIsRunning, args.Command.Device.Name, args.Command.Name));
                }

                // Runのとき実行してはならない
                if (_control.DDKRunState != DDKRunState.Idle)
                {
                    _logger.LogMessage(EAuditLevel.Error,
                        string.Format(Message.Error_NotExecuteDuringRun, args.Command.Name));
                }

                //シミュレーションモードでは実行不可
                if (_control.IsSimulationMode)
                {
                    // Unlike CommandPreflightAction, this handler refuses simulation mode without
                    // any constructor flag.
                    _logger.LogMessage(EAuditLevel.Error,
                        Message.Error_NotAvalilableOnDemo);
                }
            }
        }

        /// <summary>
        /// Reads the module's "Status" value and tests the bit with value 8. For example, 12 (8+4)
        /// gives true and 4 gives false. A missing or non-integer Status entry counts as not
        /// rinsing, so it never blocks the preflight.
        /// </summary>
        private bool IsRinsing()
        {
            bool ret = false;
            // ステータス読み込み
            IUCKeyValueInt stat = _control.GetStatusKeyValue("Status") as IUCKeyValueInt;
            if (stat != null)
            {
                ret = (stat.Value & 8) == 8;
            }
            return ret;
        }
    }


    /// <summary>
    /// リンス溶媒ラック情報リセット処理
    /// （使用しないリンスポートのリセット実行時）
    /// </summary>
    internal class RinseResetCommandAction : ICommandAction
    {
        private IDeviceControl _control;
        private int _portOrder;
        private DriverLogger _logger;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control"></param>
        /// <param name="portNum"></param>
        /// <param name="logger"></param>
        public RinseResetCommandAction(IDeviceControl control, int portNum, DriverLogger logger)
        {
            _control = control;
            _portOrder = portNum;
            _logger = logger;
        }

        /// <summary>
        /// コマンド実行
        /// </summary>
        /// <param name="args"></param>
        public void Execute(CommandEventArgs args)
        {
            // Automatic invocations return silently; only a manual invocation resets the rack.
            if (!args.RunContext.IsManual)
            {
                return;
            }

            // Runのとき実行してはならない
            if (_control.DDKRunState != DDKRunState.Idle)
            {
                _logger.LogMessage(EAuditLevel.Warning,
                    string.Format(Message.Error_NotExecuteDuringRun, args.Command.Name));
                return;
            }

            // ポプログラム情報を取得する
            IDeviceControlDirect control = _control as IDeviceControlDirect;
            if (control == null)
            {
                _logger.LogMessage(EAuditLevel.Warning, "Module not supported Direct Control.");
                return;
            }

            // Rinse port data lives in the MobilePhaseSettings value of the solvent setting
            // resource as one XML string, which is read, edited and written back as a whole.
            IUCKeyValueString rackInfo = control.GetProperty(UCResourceIdentifier.SolventSetting.ToStringExt(), "MobilePhaseSettings") as IUCKeyValueString;

            // A null result writes only a trace, plus an error in simulation mode, and the action
            // ends without writing anything.
            if (rackInfo == null)
            {
                _logger.Trace("Failed to get Solvent Settigs. Can not set the MobilePhaseSettings");

                //シミュレーションモードでは実行不可
                if (_control.IsSimulationMode)
                {
                    _logger.LogMessage(EAuditLevel.Error,
                        Message.Error_NotAvalilableOnDemo);
                }
                return;
            }

            var rinseSolutionList = RinseSolutionSettings.Parse(rackInfo.Value);

            // Guards the case Count <= _portOrder, where no entry would match the port.
            if (rinseSolutionList.Count <= _portOrder)
            {
                _logger.LogMessage(EAuditLevel.Warning, "Module not supported Direct Control.");
                return;
            }

            //選択したポート以外はリセットする
            for (int index = 0; index < rinseSolutionList.Count; index++)
            {
                // Here _portOrder is a zero-based index. With three entries and _portOrder 1,
                // entries 0 and 2 get Capacity -1 and entry 1 keeps its value.
                if (index != _portOrder)
                {
                    // After this loop the list is turned back into XML, stored into the same
                    // key-value object and sent with SetProperty. The success entry is logged at
                    // Warning level with the index in its name.
                    rinseSolutionList[index].Capacity = -1;
                }
            }

            //XML形式に再構築
            string xml = RinseSolutionSettings.GetRackInfoXml(rinseSolutionList);

            // ポプログラムを設定する
            rackInfo.Value = xml;

            // ポコマンドを設定する
            control.SetProperty(UCResourceIdentifier.SolventSetting.ToStringExt(), rackInfo);

            // コマンド実行成功のログを記録
            _logger.LogMessage(EAuditLevel.Warning,
                string.Format("Executed {0} command.", String.Concat("RinseSolutionSettings_R", _portOrder, "_Reset")));
        }
    }
}
